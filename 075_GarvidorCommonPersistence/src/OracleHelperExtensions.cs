/*
 * Extension helpers for Oracle values. IsOracleNull treats null, DBNull and any object whose
 * IsNull property returns true as null. ExtractGuid reads a Guid from a parameter holding the
 * binary or string form selected by T, and returns Guid.Empty for a database null or for any other
 * T.
 */
using Oracle.DataAccess.Types;
using System;
using System.Linq;
using System.Reflection;
using Oracle.DataAccess.Client;

namespace Garvidor.Common.Persistence
{
    public static class OracleHelperExtensions
    {
        public static bool IsOracleNull(this object obj)
        {
            if (obj == null || obj == System.DBNull.Value)
                return true;

            // Try to call IsNull method if available
            MethodInfo method = obj.GetType().GetMethods().FirstOrDefault(x => x.Name == "get_IsNull");

            if (method != null && (bool)method.Invoke(obj, null))
                return true;

            return false;
        }

        public static Guid ExtractGuid<T>(this OracleParameter parameter)
        {
            Guid g = Guid.Empty;

            // Check if we are using OracleBinary or OracleString
            if (typeof(T) == typeof(OracleBinary))
            {
                // Conversion is skipped for OracleBinary.Null or DBNull; otherwise the binary's
                // byte array feeds the Guid constructor.
                if (!((parameter.Value.GetType() == typeof(OracleBinary) && ((OracleBinary)parameter.Value) == OracleBinary.Null) ||
                    (parameter.Value.GetType() != typeof(OracleBinary) && (parameter.Value == System.DBNull.Value))))
                g = new Guid(((OracleBinary)parameter.Value).Value);
            }
            else if (typeof(T) == typeof(OracleString))
            {
                if (!((parameter.Value.GetType() == typeof(OracleString) && ((OracleString)parameter.Value) == OracleString.Null) ||
                    (parameter.Value.GetType() != typeof(OracleString) && (parameter.Value == System.DBNull.Value))))
                g = DataConversions.ConvertOracleRawToGuid(parameter.Value.ToString());
            }

            return g;
        }
    }
}
