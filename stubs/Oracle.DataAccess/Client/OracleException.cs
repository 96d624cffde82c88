// Stand-in for ODP.NET's OracleException: carries the Oracle error number that the callers test,
// taken from the PostgreSQL error that the stand-in got.
using System;
using System.Data.Common;
using System.Text.RegularExpressions;
using Npgsql;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleException : DbException
    {
        private readonly int number;

        internal OracleException(string message, int number, Exception inner) : base(message, inner)
        {
            this.number = number;
        }

        public int Number
        {
            get { return number; }
        }

        /// <summary>
        /// Unique violation is ORA-00001 and a NOWAIT lock conflict ORA-00054; a function that raises
        /// "ORA-nnnnn: ..." keeps its number.
        /// </summary>
        internal static OracleException From(Exception e)
        {
            if (e is OracleException)
                return (OracleException)e;
            int number = 0;
            PostgresException pe = e as PostgresException;
            if (pe != null)
            {
                if (pe.SqlState == "23505") number = 1;
                else if (pe.SqlState == "55P03") number = 54;
                else
                {
                    Match m = Regex.Match(pe.MessageText ?? "", @"ORA-(\d+)");
                    if (m.Success) number = int.Parse(m.Groups[1].Value);
                }
            }
            string message = number != 0 ? string.Format("ORA-{0:00000}: {1}", number, e.Message) : e.Message;
            return new OracleException(message, number, e);
        }
    }
}
