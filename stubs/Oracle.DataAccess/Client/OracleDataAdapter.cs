// Stand-in for ODP.NET's OracleDataAdapter.
using System.Data;
using System.Data.Common;
using Oracle.DataAccess.Types;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleDataAdapter : DbDataAdapter
    {
        public OracleDataAdapter()
        {
        }

        public OracleDataAdapter(OracleCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OracleDataAdapter(string selectCommandText, OracleConnection connection)
        {
            SelectCommand = new OracleCommand(selectCommandText, connection);
        }

        public new OracleCommand SelectCommand
        {
            get { return (OracleCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        /// <summary>Fills the table with the rows of a ref cursor that a procedure handed back.</summary>
        public int Fill(DataTable dataTable, OracleRefCursor refCursor)
        {
            return Fill(dataTable, new DataTableReader(refCursor.Rows));
        }
    }
}
