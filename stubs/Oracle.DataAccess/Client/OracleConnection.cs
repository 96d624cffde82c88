// Stand-in for ODP.NET's OracleConnection. Every Oracle connection string (Data Source=...;User Id=...)
// goes to one PostgreSQL database, named by the appSettings key "Oracle.DataAccess.Target"
// (default: this machine's "enterprise" database).
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleConnection : DbConnection
    {
        public const string TargetSetting = "Oracle.DataAccess.Target";
        private const string DefaultTarget = "Host=localhost;Username=postgres;Password=postgres;Database=enterprise";

        private string connectionString;
        internal NpgsqlConnection Inner;
        internal OracleTransaction Transaction;

        public OracleConnection()
        {
        }

        public OracleConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>The PostgreSQL connection string that every Oracle data source maps to.</summary>
        public static string Target
        {
            get { return ConfigurationManager.AppSettings[TargetSetting] ?? DefaultTarget; }
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        public override string Database
        {
            get { return Inner == null ? null : Inner.Database; }
        }

        public override string DataSource
        {
            get { return Inner == null ? null : Inner.DataSource; }
        }

        public override string ServerVersion
        {
            get { return Inner == null ? null : Inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        public override void Open()
        {
            if (State == ConnectionState.Open)
                return;
            try
            {
                Inner = new NpgsqlConnection(Target);
                Inner.Open();
            }
            catch (Exception e)
            {
                Inner = null;
                throw OracleException.From(e);
            }
        }

        public override void Close()
        {
            if (Inner != null)
            {
                Transaction = null;
                Inner.Dispose();
                Inner = null;
            }
        }

        public new OracleTransaction BeginTransaction()
        {
            return BeginTransaction(IsolationLevel.ReadCommitted);
        }

        public new OracleTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            if (Inner == null)
                throw new InvalidOperationException("Connection must be open");
            try
            {
                Transaction = new OracleTransaction(this, Inner.BeginTransaction(isolationLevel));
            }
            catch (Exception e)
            {
                throw OracleException.From(e);
            }
            return Transaction;
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return BeginTransaction(isolationLevel);
        }

        public new OracleCommand CreateCommand()
        {
            return new OracleCommand(null, this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }
}
