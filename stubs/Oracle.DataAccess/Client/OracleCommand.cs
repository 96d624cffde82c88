// Stand-in for ODP.NET's OracleCommand, run by Npgsql on the connection's PostgreSQL session.
// SQL text goes through OracleSql. A stored procedure "PKG.PROC" calls the PostgreSQL function
// pkg.proc with the input parameters (by name when BindByName is set, else in order); output
// parameters take the result columns of the same name, a ReturnValue the first column. A RefCursor
// output takes the rows of the refcursor returned under its name or, when the function returns a
// set instead, those rows. Values are sent as untyped text so that PostgreSQL gives them the
// type of the column or function argument, as Oracle converts bind values (a hex string bound against RAW as its bytes).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;
using Oracle.DataAccess.Types;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleCommand : DbCommand
    {
        private OracleConnection connection;
        private readonly OracleParameterCollection parameters = new OracleParameterCollection();

        public OracleCommand()
        {
            CommandType = CommandType.Text;
        }

        public OracleCommand(string commandText) : this()
        {
            CommandText = commandText;
        }

        public OracleCommand(string commandText, OracleConnection connection) : this(commandText)
        {
            this.connection = connection;
        }

        public bool BindByName { get; set; }
        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new OracleConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (OracleConnection)value; }
        }

        public new OracleParameterCollection Parameters
        {
            get { return parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return parameters; }
        }

        /// <summary>ODP.NET runs a command in its connection's transaction; this one is kept for callers.</summary>
        public new OracleTransaction Transaction { get; set; }

        protected override DbTransaction DbTransaction
        {
            get { return Transaction; }
            set { Transaction = (OracleTransaction)value; }
        }

        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new OracleParameter();
        }

        public new OracleParameter CreateParameter()
        {
            return new OracleParameter();
        }

        public override int ExecuteNonQuery()
        {
            if (CommandType == CommandType.StoredProcedure)
            {
                CallProcedure();
                return -1;
            }
            return Run(c => c.ExecuteNonQuery());
        }

        public override object ExecuteScalar()
        {
            if (CommandType == CommandType.StoredProcedure)
            {
                List<DataTable> result = CallProcedure();
                return result[0].Rows.Count > 0 && result[0].Columns.Count > 0 ? result[0].Rows[0][0] : null;
            }
            object value = Run(c => c.ExecuteScalar());
            // a text value comes back as an OracleString: callers test it through INullable
            return value is string ? new OracleString((string)value) : value;
        }

        public new OracleDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new OracleDataReader ExecuteReader(CommandBehavior behavior)
        {
            List<DataTable> tables = CommandType == CommandType.StoredProcedure
                ? CallProcedure()
                : Run(c => { using (NpgsqlDataReader r = c.ExecuteReader()) return ReadAll(r); });
            return new OracleDataReader(new DataTableReader(tables.ToArray()));
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }

        private T Run<T>(Func<NpgsqlCommand, T> execute)
        {
            List<string> names = new List<string>();
            string sql = OracleSql.Translate(CommandText, names);
            List<OracleParameter> bound = new List<OracleParameter>();
            bool byName = BindByName || names.All(n => parameters.IndexOf(n) >= 0);
            for (int i = 0; i < names.Count; i++)
            {
                int index = byName ? parameters.IndexOf(names[i]) : i;
                if (index < 0 || index >= parameters.Count)
                    throw new OracleException("ORA-01008: not all variables bound", 1008, null);
                bound.Add(parameters[index]);
            }
            using (NpgsqlCommand cmd = NewCommand(sql, bound))
            {
                try
                {
                    return execute(cmd);
                }
                catch (Exception e)
                {
                    throw OracleException.From(e);
                }
            }
        }

        private NpgsqlCommand NewCommand(string sql, List<OracleParameter> bound)
        {
            if (connection == null || connection.Inner == null)
                throw new InvalidOperationException("Connection must be open for this operation");
            NpgsqlCommand cmd = new NpgsqlCommand();
            for (int i = bound.Count - 1; i >= 0; i--)
            {
                object value = ToText(bound[i].Value);
                // A NULL goes into the text itself: an untyped NULL fits every context.
                if (value == DBNull.Value)
                    sql = Regex.Replace(sql, "@p" + i + @"\b", "NULL");
                else
                    cmd.Parameters.Add(new NpgsqlParameter("p" + i, NpgsqlDbType.Unknown) { Value = value });
            }
            cmd.CommandText = sql;
            cmd.Connection = connection.Inner;
            cmd.CommandTimeout = CommandTimeout;
            if (connection.Transaction != null)
                cmd.Transaction = connection.Transaction.Inner;
            if (cmd.Parameters.Any(p => IsHex(p.Value as string)))
                HexToRaw(cmd);
            return cmd;
        }

        private static bool IsHex(string value)
        {
            return !string.IsNullOrEmpty(value) && value.All(Uri.IsHexDigit);
        }

        // The parameters that PostgreSQL reads as bytea, a SQL text's own (it is asked once a text).
        private static readonly ConcurrentDictionary<string, string[]> ByteaParameters = new ConcurrentDictionary<string, string[]>();

        /// <summary>
        /// Oracle reads a string bound against a RAW column or argument as hex (HEXTORAW): PostgreSQL
        /// is asked which parameters it reads as bytea, and a hex string among them is sent in bytea's hex form.
        /// </summary>
        private static void HexToRaw(NpgsqlCommand cmd)
        {
            string[] bytea = ByteaParameters.GetOrAdd(cmd.CommandText, text =>
            {
                using (NpgsqlCommand describe = new NpgsqlCommand(text, cmd.Connection, cmd.Transaction))
                {
                    NpgsqlCommandBuilder.DeriveParameters(describe);
                    return describe.Parameters.Where(typed => typed.NpgsqlDbType == NpgsqlDbType.Bytea).Select(typed => typed.ParameterName).ToArray();
                }
            });
            foreach (string name in bytea)
            {
                NpgsqlParameter p = cmd.Parameters[name];
                string hex = p.Value as string;
                if (IsHex(hex))
                    p.Value = "\\x" + (hex.Length % 2 == 1 ? "0" : "") + hex;
            }
        }

        /// <summary>Calls the function, fills the output parameters and returns the rows it gave back.</summary>
        private List<DataTable> CallProcedure()
        {
            // A name bound twice is passed once, with its first value.
            List<OracleParameter> inputs = parameters.Cast<OracleParameter>()
                .Where(p => p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput)
                .GroupBy(p => BindByName ? p.BareName.ToLowerInvariant() : (object)p).Select(g => g.First()).ToList();
            StringBuilder sql = new StringBuilder("SELECT * FROM ").Append(CommandText.Trim()).Append("(");
            for (int i = 0; i < inputs.Count; i++)
            {
                if (i > 0) sql.Append(", ");
                if (BindByName) sql.Append(inputs[i].BareName).Append(" => ");
                sql.Append("@p").Append(i);
            }
            sql.Append(")");

            List<OracleParameter> cursors = parameters.Cast<OracleParameter>()
                .Where(p => p.OracleDbType == OracleDbType.RefCursor && p.Direction != ParameterDirection.Input).ToList();
            NpgsqlTransaction own = null;
            try
            {
                if (cursors.Count > 0 && connection != null && connection.Inner != null && connection.Transaction == null)
                    own = connection.Inner.BeginTransaction();
                List<DataTable> result;
                using (NpgsqlCommand cmd = NewCommand(sql.ToString(), inputs))
                {
                    if (own != null) cmd.Transaction = own;
                    using (NpgsqlDataReader r = cmd.ExecuteReader())
                        result = ReadAll(r);
                }
                DataTable first = result[0];
                List<DataTable> cursorRows = new List<DataTable>();
                foreach (OracleParameter p in parameters)
                {
                    if (p.Direction == ParameterDirection.Input)
                        continue;
                    int col = first.Columns.IndexOf(p.BareName);
                    if (p.Direction == ParameterDirection.ReturnValue && first.Columns.Count > 0)
                        col = 0;
                    object value = col >= 0 && first.Rows.Count > 0 ? first.Rows[0][col] : DBNull.Value;
                    if (p.OracleDbType == OracleDbType.RefCursor)
                    {
                        DataTable rows = col >= 0 ? Fetch(value as string, own) : first;
                        cursorRows.Add(rows);
                        p.Value = new OracleRefCursor(rows);
                    }
                    else if (col >= 0)
                        p.Value = ToOracle(p, value);
                }
                if (own != null)
                    own.Commit();
                return cursorRows.Count > 0 ? cursorRows : result;
            }
            catch (Exception e)
            {
                throw OracleException.From(e);
            }
            finally
            {
                if (own != null)
                    own.Dispose();
            }
        }

        private DataTable Fetch(string cursor, NpgsqlTransaction own)
        {
            if (string.IsNullOrEmpty(cursor))
                return new DataTable();
            string quoted = "\"" + cursor.Replace("\"", "\"\"") + "\"";
            using (NpgsqlCommand cmd = NewCommand("FETCH ALL FROM " + quoted + "; CLOSE " + quoted, new List<OracleParameter>()))
            {
                if (own != null) cmd.Transaction = own;
                using (NpgsqlDataReader r = cmd.ExecuteReader())
                    return ReadAll(r)[0];
            }
        }

        private static List<DataTable> ReadAll(NpgsqlDataReader reader)
        {
            List<DataTable> tables = new List<DataTable>();
            do
            {
                DataTable table = new DataTable();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    string name = reader.GetName(i);
                    for (int n = 1; table.Columns.Contains(name); n++)
                        name = reader.GetName(i) + n;
                    table.Columns.Add(name, reader.GetDataTypeName(i) == "void" ? typeof(object) : reader.GetFieldType(i));
                }
                object[] values = new object[reader.FieldCount];
                while (reader.Read())
                {
                    reader.GetValues(values);
                    table.Rows.Add(values);
                }
                tables.Add(table);
            } while (reader.NextResult());
            return tables;
        }

        /// <summary>The text form of a bind value, as PostgreSQL reads it for any column type.</summary>
        private static object ToText(object value)
        {
            IOracleValue oracle = value as IOracleValue;
            if (oracle != null)
                value = oracle.ClrValue;
            if (value == null || value == DBNull.Value)
                return DBNull.Value;
            if (value is Guid)
                value = ((Guid)value).ToByteArray();
            if (value is byte[])
                return "\\x" + BitConverter.ToString((byte[])value).Replace("-", "");
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture);
            if (value is bool)
                return (bool)value ? "1" : "0";
            if (value is Enum)
                return Convert.ToInt64(value).ToString(CultureInfo.InvariantCulture);
            if (value is double)
                return ((double)value).ToString("R", CultureInfo.InvariantCulture);
            if (value is float)
                return ((float)value).ToString("R", CultureInfo.InvariantCulture);
            IFormattable formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
        }

        /// <summary>The Oracle value that ODP.NET hands back for an output parameter of this type.</summary>
        private static object ToOracle(OracleParameter p, object value)
        {
            bool isNull = value == null || value == DBNull.Value;
            switch (p.OracleDbType)
            {
                case OracleDbType.Varchar2:
                case OracleDbType.NVarchar2:
                case OracleDbType.Char:
                    return isNull ? OracleString.Null : new OracleString(Convert.ToString(value, CultureInfo.InvariantCulture));
                case OracleDbType.Int16:
                case OracleDbType.Int32:
                case OracleDbType.Int64:
                case OracleDbType.Decimal:
                case OracleDbType.Double:
                    return isNull ? OracleDecimal.Null : new OracleDecimal(Convert.ToDecimal(value, CultureInfo.InvariantCulture));
                case OracleDbType.Date:
                    return isNull ? OracleDate.Null : new OracleDate(Convert.ToDateTime(value));
                case OracleDbType.Raw:
                    return isNull ? OracleBinary.Null : new OracleBinary((byte[])value);
                case OracleDbType.Clob:
                case OracleDbType.NClob:
                    return new OracleClob(isNull ? null : Convert.ToString(value));
                case OracleDbType.Blob:
                    return new OracleBlob(isNull ? null : (byte[])value);
                default:
                    return value;
            }
        }
    }
}
