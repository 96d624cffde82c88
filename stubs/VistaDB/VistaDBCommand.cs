// Stand-in for VistaDB's VistaDBCommand and VistaDBParameter over SQLite. Values are read back as
// the column is declared (GUID, BIT, INT, DATETIME, DOUBLE), as VistaDB hands them back.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Microsoft.Data.Sqlite;

namespace VistaDB
{
    public sealed class VistaDBParameter : IDbDataParameter
    {
        public VistaDBParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
            Direction = ParameterDirection.Input;
        }

        public DbType DbType { get; set; }
        public ParameterDirection Direction { get; set; }
        public bool IsNullable { get { return true; } }
        public string ParameterName { get; set; }
        public string SourceColumn { get; set; }
        public DataRowVersion SourceVersion { get; set; }
        public object Value { get; set; }
        public byte Precision { get; set; }
        public byte Scale { get; set; }
        public int Size { get; set; }
    }

    public sealed class VistaDBParameterCollection : List<VistaDBParameter>, IDataParameterCollection
    {
        public VistaDBParameter Add(string name, VistaDBType type)
        {
            VistaDBParameter p = new VistaDBParameter(name, null);
            Add(p);
            return p;
        }

        public VistaDBParameter Add(string name, object value)
        {
            VistaDBParameter p = new VistaDBParameter(name, value);
            Add(p);
            return p;
        }

        public object this[string parameterName]
        {
            get { return this[IndexOf(parameterName)]; }
            set { this[IndexOf(parameterName)] = (VistaDBParameter)value; }
        }

        public bool Contains(string parameterName) { return IndexOf(parameterName) >= 0; }
        public int IndexOf(string parameterName) { return FindIndex(p => string.Equals(p.ParameterName.TrimStart('@'), parameterName.TrimStart('@'), StringComparison.OrdinalIgnoreCase)); }
        public void RemoveAt(string parameterName) { RemoveAt(IndexOf(parameterName)); }
    }

    public sealed class VistaDBCommand : IDbCommand
    {
        private readonly VistaDBParameterCollection parameters = new VistaDBParameterCollection();

        public VistaDBCommand(string commandText, VistaDBConnection connection)
        {
            CommandText = commandText;
            VistaConnection = connection;
            CommandType = CommandType.Text;
        }

        internal VistaDBConnection VistaConnection;
        public string CommandText { get; set; }
        public int CommandTimeout { get; set; }
        public CommandType CommandType { get; set; }
        public IDbConnection Connection { get { return null; } set { } }
        public IDbTransaction Transaction { get; set; }
        public UpdateRowSource UpdatedRowSource { get; set; }
        public VistaDBParameterCollection Parameters { get { return parameters; } }
        IDataParameterCollection IDbCommand.Parameters { get { return parameters; } }

        public void Cancel() { }
        public IDbDataParameter CreateParameter() { return new VistaDBParameter("", null); }
        public void Prepare() { }
        public void Dispose() { }

        private SqliteCommand Build()
        {
            SqliteCommand cmd = VistaConnection.Inner.CreateCommand();
            cmd.CommandText = CommandText;
            if (VistaConnection.Transaction != null)
                cmd.Transaction = VistaConnection.Transaction.Inner;
            foreach (VistaDBParameter p in parameters)
                cmd.Parameters.AddWithValue("@" + p.ParameterName.TrimStart('@'), ToSqlite(p.Value));
            return cmd;
        }

        internal static object ToSqlite(object value)
        {
            if (value == null)
                return DBNull.Value;
            if (value is Enum)
                return Convert.ToInt32(value);
            if (value is Guid)
                return ((Guid)value).ToByteArray();
            return value;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = Build())
                return cmd.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = Build())
                return cmd.ExecuteScalar();
        }

        public IDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public IDataReader ExecuteReader(CommandBehavior behavior)
        {
            using (SqliteCommand cmd = Build())
            using (SqliteDataReader r = cmd.ExecuteReader())
                return new DataTableReader(Read(r));
        }

        /// <summary>Reads every row, each value typed by its column's declared type.</summary>
        internal static DataTable Read(SqliteDataReader r)
        {
            DataTable table = new DataTable();
            for (int i = 0; i < r.FieldCount; i++)
                table.Columns.Add(r.GetName(i), DeclaredType(r.GetDataTypeName(i)));
            while (r.Read())
            {
                object[] row = new object[r.FieldCount];
                for (int i = 0; i < r.FieldCount; i++)
                    row[i] = r.IsDBNull(i) ? DBNull.Value : FromSqlite(r.GetValue(i), table.Columns[i].DataType);
                table.Rows.Add(row);
            }
            return table;
        }

        private static Type DeclaredType(string declared)
        {
            string d = (declared ?? "").ToUpperInvariant();
            if (d.Contains("GUID") || d.Contains("UNIQUEIDENTIFIER")) return typeof(Guid);
            if (d.Contains("BIT")) return typeof(bool);
            if (d.Contains("DATETIME")) return typeof(DateTime);
            if (d.Contains("INT")) return typeof(int);
            if (d.Contains("DOUBLE") || d.Contains("FLOAT") || d.Contains("REAL")) return typeof(double);
            if (d.Contains("BLOB")) return typeof(byte[]);
            if (d.Contains("CHAR") || d.Contains("TEXT")) return typeof(string);
            return typeof(object);
        }

        private static object FromSqlite(object value, Type type)
        {
            if (type == typeof(Guid))
                return value is byte[] ? new Guid((byte[])value) : new Guid(value.ToString());
            if (type == typeof(DateTime))
                return DateTime.Parse(value.ToString(), CultureInfo.InvariantCulture);
            if (type == typeof(object) || type == typeof(byte[]))
                return value;
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
