// Stand-in for ODP.NET's OracleTransaction over an Npgsql transaction. As in ODP.NET, Connection
// is null once the transaction has been committed or rolled back.
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleTransaction : DbTransaction
    {
        private OracleConnection connection;
        internal readonly NpgsqlTransaction Inner;

        internal OracleTransaction(OracleConnection connection, NpgsqlTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        public new OracleConnection Connection
        {
            get { return connection; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return Inner.IsolationLevel; }
        }

        public override void Commit()
        {
            try { Inner.Commit(); }
            catch (System.Exception e) { throw OracleException.From(e); }
            finally { End(); }
        }

        public override void Rollback()
        {
            try { Inner.Rollback(); }
            catch (System.Exception e) { throw OracleException.From(e); }
            finally { End(); }
        }

        private void End()
        {
            if (connection != null && connection.Transaction == this)
                connection.Transaction = null;
            connection = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && connection != null)
                Rollback();
            base.Dispose(disposing);
        }
    }
}
