// Stand-in for VistaDB's VistaDBConnection, VistaDBTransaction and VistaDBType: a connection to the
// database file named by "DataSource=..." in the connection string, kept in SQLite. As with
// VistaDB, the file must already exist.
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace VistaDB
{
    public enum VistaDBType
    {
        Bit,
        Blob,
        DateTime,
        Double,
        Guid,
        Int,
        NVarChar,
        Text
    }

    public sealed class VistaDBConnection : IDisposable
    {
        private readonly string connectionString;
        internal SqliteConnection Inner;
        internal VistaDBTransaction Transaction;

        static VistaDBConnection()
        {
            SQLitePCL.Batteries_V2.Init();
        }

        public VistaDBConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>The file named by DataSource, opened read-write without creating it.</summary>
        internal static SqliteConnection OpenFile(string path)
        {
            // the callers name the file with backslashes; the native SQLite wants this system's separator
            path = path.Replace('\\', System.IO.Path.DirectorySeparatorChar);
            SqliteConnection c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Mode = SqliteOpenMode.ReadWrite }.ToString());
            c.Open();
            return c;
        }

        public void Open()
        {
            foreach (string part in connectionString.Split(';'))
            {
                string[] kv = part.Split('=');
                if (kv.Length == 2 && kv[0].Trim().Replace(" ", "").Equals("DataSource", StringComparison.OrdinalIgnoreCase))
                {
                    Inner = OpenFile(kv[1].Trim());
                    return;
                }
            }
            throw new ArgumentException("No DataSource in connection string " + connectionString);
        }

        public VistaDBTransaction BeginTransaction()
        {
            Transaction = new VistaDBTransaction(this, Inner.BeginTransaction());
            return Transaction;
        }

        public void Close()
        {
            if (Inner != null)
            {
                Inner.Dispose();
                Inner = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }

    public sealed class VistaDBTransaction
    {
        private readonly VistaDBConnection connection;
        internal readonly SqliteTransaction Inner;

        internal VistaDBTransaction(VistaDBConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        public void Commit()
        {
            Inner.Commit();
            connection.Transaction = null;
        }

        public void Rollback()
        {
            Inner.Rollback();
            connection.Transaction = null;
        }
    }
}
