// Stand-in for ODP.NET's OracleParameter.
using System.Data;
using System.Data.Common;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleParameter : DbParameter
    {
        private string name = "";
        private OracleDbType oracleDbType = OracleDbType.Varchar2;
        private bool typeSet;
        private object value;

        public OracleParameter()
        {
            Direction = ParameterDirection.Input;
            SourceColumn = "";
        }

        public OracleParameter(string name, object value) : this()
        {
            ParameterName = name;
            Value = value;
        }

        public OracleParameter(string name, OracleDbType type) : this()
        {
            ParameterName = name;
            OracleDbType = type;
        }

        public OracleParameter(string name, OracleDbType type, ParameterDirection direction) : this(name, type)
        {
            Direction = direction;
        }

        public OracleParameter(string name, OracleDbType type, int size) : this(name, type)
        {
            Size = size;
        }

        public OracleParameter(string name, OracleDbType type, object value, ParameterDirection direction) : this(name, type, direction)
        {
            Value = value;
        }

        public OracleParameter(string name, OracleDbType type, int size, object value, ParameterDirection direction) : this(name, type, direction)
        {
            Size = size;
            Value = value;
        }

        public OracleDbType OracleDbType
        {
            get { return oracleDbType; }
            set { oracleDbType = value; typeSet = true; }
        }

        internal bool TypeSet
        {
            get { return typeSet; }
        }

        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }

        public override string ParameterName
        {
            get { return name; }
            set { name = value ?? ""; }
        }

        /// <summary>The name as PostgreSQL knows it: without a leading ':' or '@'.</summary>
        internal string BareName
        {
            get { return name.TrimStart(':', '@'); }
        }

        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }

        public override object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public override void ResetDbType()
        {
            typeSet = false;
        }

        public void Dispose()
        {
        }
    }
}
