// Stand-ins for ODP.NET's OracleClob and OracleBlob: large values held in memory, bound as text
// and bytea.
using System;
using System.IO;
using System.Text;
using Oracle.DataAccess.Client;

namespace Oracle.DataAccess.Types
{
    public sealed class OracleClob : IDisposable, IOracleValue, INullable
    {
        private StringBuilder value;

        public OracleClob(OracleConnection connection, bool caching, bool nclob)
        {
            value = new StringBuilder();
        }

        internal OracleClob(string value)
        {
            this.value = value == null ? null : new StringBuilder(value);
        }

        public bool IsNull { get { return value == null; } }
        public string Value { get { return value == null ? null : value.ToString(); } }
        object IOracleValue.ClrValue { get { return (object)Value ?? DBNull.Value; } }

        public void Write(char[] buffer, int offset, int count)
        {
            if (value == null) value = new StringBuilder();
            value.Append(buffer, offset, count);
        }

        public void Dispose()
        {
        }

        public override string ToString() { return Value ?? "null"; }
    }

    public sealed class OracleBlob : IDisposable, IOracleValue, INullable
    {
        private readonly byte[] value;

        internal OracleBlob(byte[] value)
        {
            this.value = value;
        }

        public bool IsNull { get { return value == null; } }
        public byte[] Value { get { return value; } }
        object IOracleValue.ClrValue { get { return (object)value ?? DBNull.Value; } }

        public void Dispose()
        {
        }
    }
}
