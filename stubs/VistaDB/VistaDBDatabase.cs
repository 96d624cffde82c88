// Stand-in for VistaDB's direct-access VistaDBDatabase and VistaDBTable over SQLite. A table is
// read row by row in the order of its active index; SetFilter ("A='x' and B='y'") and Find
// ("A:'x';B:'y';", '' for a quote) keep the rows whose columns equal the given values; Insert,
// PutObject and Post add a row.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace VistaDB
{
    public sealed class VistaDBDatabase : IDisposable
    {
        private readonly string path;
        internal SqliteConnection Inner;

        public VistaDBDatabase(string path, bool exclusive, bool logTruncation)
        {
            this.path = path;
        }

        public bool Connected
        {
            get { return Inner != null; }
        }

        public bool Connect()
        {
            Inner = VistaDBConnection.OpenFile(path);
            return true;
        }

        public bool IsTableExist(string tableName)
        {
            using (SqliteCommand cmd = Inner.CreateCommand())
            {
                cmd.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND lower(name) = lower(@name)";
                cmd.Parameters.AddWithValue("@name", tableName);
                return Convert.ToInt64(cmd.ExecuteScalar()) > 0;
            }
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

    public sealed class VistaDBTable
    {
        private readonly VistaDBDatabase database;
        private readonly string name;
        private string filter;
        private DataTable rows;
        private int position;
        private Dictionary<string, object> newRow;

        public VistaDBTable(VistaDBDatabase database, string name)
        {
            this.database = database;
            this.name = name;
        }

        public string ActiveIndex { get; set; }

        private string Quoted(string identifier)
        {
            return "\"" + identifier.Replace("\"", "\"\"") + "\"";
        }

        private SqliteCommand Command(string sql)
        {
            SqliteCommand cmd = database.Inner.CreateCommand();
            cmd.CommandText = sql;
            return cmd;
        }

        public bool Open()
        {
            return database.IsTableExist(name);
        }

        public void Close()
        {
            rows = null;
        }

        public void SetFilter(string expression)
        {
            filter = expression;
            rows = null;
        }

        public bool Find(string keys, string indexName)
        {
            ActiveIndex = indexName;
            Load(Regex.Matches(keys ?? "", @"\s*(\w+)\s*:\s*'((?:[^']|'')*)'\s*;?"));
            return !EndOfSet();
        }

        private void Load(MatchCollection conditions)
        {
            List<string> where = new List<string>();
            using (SqliteCommand cmd = Command(""))
            {
                foreach (Match c in conditions)
                {
                    where.Add(Quoted(c.Groups[1].Value) + " = @v" + where.Count);
                    cmd.Parameters.AddWithValue("@v" + (where.Count - 1), c.Groups[2].Value.Replace("''", "'"));
                }
                string order = "rowid";
                if (!string.IsNullOrEmpty(ActiveIndex))
                {
                    List<string> columns = new List<string>();
                    using (SqliteCommand info = Command("SELECT name FROM pragma_index_info(@index)"))
                    {
                        info.Parameters.AddWithValue("@index", ActiveIndex);
                        using (SqliteDataReader r = info.ExecuteReader())
                            while (r.Read())
                                columns.Add(Quoted(r.GetString(0)));
                    }
                    if (columns.Count > 0)
                        order = string.Join(", ", columns);
                }
                cmd.CommandText = "SELECT * FROM " + Quoted(name) + (where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "") + " ORDER BY " + order;
                using (SqliteDataReader r = cmd.ExecuteReader())
                    rows = VistaDBCommand.Read(r);
            }
            position = 0;
        }

        private void EnsureLoaded()
        {
            if (rows == null)
                Load(Regex.Matches(filter ?? "", @"\s*(\w+)\s*=\s*'((?:[^']|'')*)'\s*(and)?", RegexOptions.IgnoreCase));
        }

        public bool EndOfSet()
        {
            EnsureLoaded();
            return position >= rows.Rows.Count;
        }

        public object GetObject(string column)
        {
            EnsureLoaded();
            return rows.Columns.Contains(column) ? rows.Rows[position][column] : null;
        }

        public void Next()
        {
            position++;
        }

        public void Insert()
        {
            newRow = new Dictionary<string, object>();
        }

        public void PutObject(string column, object value)
        {
            newRow[column] = value;
        }

        public void Post()
        {
            List<string> columns = new List<string>(newRow.Keys);
            using (SqliteCommand cmd = Command(""))
            {
                for (int i = 0; i < columns.Count; i++)
                    cmd.Parameters.AddWithValue("@v" + i, VistaDBCommand.ToSqlite(newRow[columns[i]]));
                cmd.CommandText = "INSERT INTO " + Quoted(name) + " (" + string.Join(", ", columns.ConvertAll(Quoted)) + ") VALUES (" +
                    string.Join(", ", columns.ConvertAll(c => "@v" + columns.IndexOf(c))) + ")";
                cmd.ExecuteNonQuery();
            }
            newRow = null;
            rows = null;
        }

        public void DeleteAllRows(bool logging)
        {
            using (SqliteCommand cmd = Command("DELETE FROM " + Quoted(name)))
                cmd.ExecuteNonQuery();
            rows = null;
        }

        public long RowCount()
        {
            using (SqliteCommand cmd = Command("SELECT COUNT(*) FROM " + Quoted(name)))
                return Convert.ToInt64(cmd.ExecuteScalar());
        }
    }
}
