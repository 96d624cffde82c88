// Stand-in for ODP.NET's Oracle.DataAccess.Client.OracleDbType: the Oracle types the code binds.
namespace Oracle.DataAccess.Client
{
    public enum OracleDbType
    {
        Blob,
        Char,
        Clob,
        Date,
        Decimal,
        Double,
        Int16,
        Int32,
        Int64,
        NClob,
        NVarchar2,
        Raw,
        RefCursor,
        TimeStamp,
        Varchar2
    }
}
