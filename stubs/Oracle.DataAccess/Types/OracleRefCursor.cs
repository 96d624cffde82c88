// Stand-in for ODP.NET's OracleRefCursor: the rows of a PostgreSQL refcursor (or of a function
// returning a set), fetched when the procedure ran.
using System;
using System.Data;
using Oracle.DataAccess.Client;

namespace Oracle.DataAccess.Types
{
    public sealed class OracleRefCursor : IDisposable
    {
        internal readonly DataTable Rows;

        internal OracleRefCursor(DataTable rows)
        {
            Rows = rows;
        }

        public OracleDataReader GetDataReader()
        {
            return new OracleDataReader(new DataTableReader(Rows));
        }

        public void Dispose()
        {
        }
    }
}
