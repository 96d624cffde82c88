/*
 * Captures one executed Oracle command for logging: its SQL text, each bind parameter's name and
 * value, and the elapsed time. It renders them as a single readable line. The parameter-list
 * constructor fills the snapshot once, and ToString only reads it.
 */
using System;
using System.Collections.Generic;
using Oracle.DataAccess.Client;

namespace Garvidor.Common.Persistence
{
    public class OracleExecutionLog
    {
        public string SQL { get; private set; }

        public Dictionary<string, object> BindVariables { get; private set; }

        public TimeSpan ExecutionTime { get; private set; }

        public OracleExecutionLog()
        {
            BindVariables = new Dictionary<string, object>();
        }

        public OracleExecutionLog(string SQL, OracleParameterCollection collection, TimeSpan executionTime)
        {
            this.BindVariables = new Dictionary<string, object>();

            this.SQL = SQL;

            foreach (OracleParameter sqlVar in collection)
            {
                object tempValue = sqlVar.Value;

                if (tempValue != null)
                {
                    // check if we have a GUID
                    if (tempValue is byte[])
                    {
                        // A byte array of exactly 16 bytes is stored as a Guid so that it prints
                        // in Guid form; arrays of any other length stay as they are.
                        if (((byte[])tempValue).Length == 16)
                        {
                            Guid guid = new Guid((byte[])tempValue);
                            tempValue = guid;
                        }
                    }
                }

                // Indexer assignment means a repeated parameter name keeps the last value instead
                // of throwing.
                BindVariables[sqlVar.ParameterName] = tempValue;
            }

            ExecutionTime = executionTime;
        }
        
        public override string ToString()
        {
            string bindVariablesStr = null;

            if (BindVariables != null)
            {
                foreach (KeyValuePair<string, object> item in BindVariables)
                {
                    // Entries are joined with ", "; a non-null value shows its text and runtime
                    // type name, e.g. 'ID'='5' (Int32).
                    if (!string.IsNullOrEmpty(bindVariablesStr))
                        bindVariablesStr += ", ";

                    if (item.Value != null)
                        bindVariablesStr += string.Format("'{0}'='{1}' ({2})", item.Key, item.Value.ToString(), item.Value.GetType().Name);
                    else
                        bindVariablesStr += string.Format("'{0}' is null", item.Key);
                }
            }

            string result = string.Format("SQL: '{0}'", SQL);
            // A zero duration drops the time part; otherwise milliseconds are padded to three
            // digits, so 1 min 2.05 s gives "Time: 1m 2.050s".
            if (ExecutionTime.Ticks != 0)
                result += string.Format(", Time: {0}m {1}.{2:000}s", ExecutionTime.Minutes, ExecutionTime.Seconds, ExecutionTime.Milliseconds);
            if (!string.IsNullOrEmpty(bindVariablesStr))
                result += string.Format(", Bind Variables: {0}", bindVariablesStr);

            return result;
        }
    }
}
