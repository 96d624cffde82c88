// Stand-ins for ODP.NET's Oracle.DataAccess.Types: the Oracle values that output parameters and
// readers hand back, each holding the .NET value read from PostgreSQL (Null when it was NULL).
// As in ODP.NET, a null value prints as "null".
using System;
using System.Data.SqlTypes;
using System.Globalization;

namespace Oracle.DataAccess.Types
{
    /// <summary>What the stand-in binds for an Oracle value passed back in as a parameter.</summary>
    internal interface IOracleValue
    {
        object ClrValue { get; }
    }

    public struct OracleString : INullable, IOracleValue
    {
        public static readonly OracleString Null = new OracleString();
        private readonly string value;

        public OracleString(string value)
        {
            this.value = value;
        }

        public bool IsNull { get { return value == null; } }
        public string Value { get { if (value == null) throw new InvalidCastException("OracleString is null"); return value; } }
        object IOracleValue.ClrValue { get { return (object)value ?? DBNull.Value; } }

        public static bool operator ==(OracleString a, OracleString b) { return a.value == b.value; }
        public static bool operator !=(OracleString a, OracleString b) { return a.value != b.value; }
        public override bool Equals(object obj) { return obj is OracleString && this == (OracleString)obj; }
        public override int GetHashCode() { return value == null ? 0 : value.GetHashCode(); }
        public override string ToString() { return value ?? "null"; }
    }

    public struct OracleDecimal : INullable, IOracleValue, IConvertible
    {
        public static readonly OracleDecimal Null = new OracleDecimal();
        private readonly decimal? value;

        public OracleDecimal(decimal value)
        {
            this.value = value;
        }

        public bool IsNull { get { return value == null; } }
        public decimal Value { get { if (value == null) throw new InvalidCastException("OracleDecimal is null"); return value.Value; } }
        object IOracleValue.ClrValue { get { return value == null ? (object)DBNull.Value : value.Value; } }

        public static explicit operator int(OracleDecimal d) { return (int)d.Value; }
        public static explicit operator OracleDecimal(int i) { return new OracleDecimal(i); }
        public static bool operator ==(OracleDecimal a, OracleDecimal b) { return a.value == b.value; }
        public static bool operator !=(OracleDecimal a, OracleDecimal b) { return a.value != b.value; }
        public override bool Equals(object obj) { return obj is OracleDecimal && this == (OracleDecimal)obj; }
        public override int GetHashCode() { return value.GetHashCode(); }
        public override string ToString() { return value == null ? "null" : value.Value.ToString(CultureInfo.InvariantCulture); }

        TypeCode IConvertible.GetTypeCode() { return TypeCode.Decimal; }
        bool IConvertible.ToBoolean(IFormatProvider p) { return Value != 0; }
        byte IConvertible.ToByte(IFormatProvider p) { return (byte)Value; }
        char IConvertible.ToChar(IFormatProvider p) { return (char)Value; }
        DateTime IConvertible.ToDateTime(IFormatProvider p) { throw new InvalidCastException(); }
        decimal IConvertible.ToDecimal(IFormatProvider p) { return Value; }
        double IConvertible.ToDouble(IFormatProvider p) { return (double)Value; }
        short IConvertible.ToInt16(IFormatProvider p) { return (short)Value; }
        int IConvertible.ToInt32(IFormatProvider p) { return (int)Value; }
        long IConvertible.ToInt64(IFormatProvider p) { return (long)Value; }
        sbyte IConvertible.ToSByte(IFormatProvider p) { return (sbyte)Value; }
        float IConvertible.ToSingle(IFormatProvider p) { return (float)Value; }
        string IConvertible.ToString(IFormatProvider p) { return ToString(); }
        object IConvertible.ToType(Type t, IFormatProvider p) { return Convert.ChangeType(Value, t, p); }
        ushort IConvertible.ToUInt16(IFormatProvider p) { return (ushort)Value; }
        uint IConvertible.ToUInt32(IFormatProvider p) { return (uint)Value; }
        ulong IConvertible.ToUInt64(IFormatProvider p) { return (ulong)Value; }
    }

    public struct OracleDate : INullable, IOracleValue
    {
        public static readonly OracleDate Null = new OracleDate();
        private readonly DateTime? value;

        public OracleDate(DateTime value)
        {
            this.value = value;
        }

        public bool IsNull { get { return value == null; } }
        public DateTime Value { get { if (value == null) throw new InvalidCastException("OracleDate is null"); return value.Value; } }
        object IOracleValue.ClrValue { get { return value == null ? (object)DBNull.Value : value.Value; } }
        public override string ToString() { return value == null ? "null" : value.Value.ToString(CultureInfo.CurrentCulture); }
    }

    public struct OracleBinary : INullable, IOracleValue
    {
        public static readonly OracleBinary Null = new OracleBinary();
        private readonly byte[] value;

        public OracleBinary(byte[] value)
        {
            this.value = value;
        }

        public bool IsNull { get { return value == null; } }
        public byte[] Value { get { if (value == null) throw new InvalidCastException("OracleBinary is null"); return value; } }
        object IOracleValue.ClrValue { get { return (object)value ?? DBNull.Value; } }

        public static bool operator ==(OracleBinary a, OracleBinary b)
        {
            if (a.value == null || b.value == null) return a.value == b.value;
            return ((System.Collections.IStructuralEquatable)a.value).Equals(b.value, System.Collections.StructuralComparisons.StructuralEqualityComparer);
        }
        public static bool operator !=(OracleBinary a, OracleBinary b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is OracleBinary && this == (OracleBinary)obj; }
        public override int GetHashCode() { return value == null ? 0 : value.Length; }
        public override string ToString() { return value == null ? "null" : BitConverter.ToString(value).Replace("-", ""); }
    }
}
