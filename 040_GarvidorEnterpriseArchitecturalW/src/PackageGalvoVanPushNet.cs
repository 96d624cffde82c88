/*
 * Wrapper of the GalvoVanPush_NET package: queues a GalvoVan push (an AGTPush row) for an assessment whose
 * GalvoVan rule group was met, as the document savers (036, 041) call it after their rule evaluation.
 */
using System;
using System.Data;
using Oracle.DataAccess.Client;
using Garvidor.Common.Persistence;

namespace Garvidor.Enterprise.Architectural.GalvoVanPushNet
{
    /// <summary>
    /// Class Package
    /// </summary>
    public static class PackageGalvoVanPushNet
    {
        /// <summary>
        /// Adds a push of the assessment for the company, rule group and work provider.
        /// </summary>
        public static void AddGalvoVanPush(string assessmentNumber, string claimReferenceNumber, DateTime created, DateTime modified, int pushStatus,
            string wan, Guid aeeBusRoleObid, Guid aeeRuleGroupObid, Guid workProviderObid, OraclePersistence persistance)
        {
            OracleCommand cmd = new OracleCommand("GalvoVanPush_NET.ADDGALVOVANPUSH", persistance.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new OracleParameter("inASSESSMENTNUMBER", OracleDbType.Varchar2)).Value = assessmentNumber;
                cmd.Parameters.Add(new OracleParameter("inCLAIMREFERENCENUMBER", OracleDbType.Varchar2)).Value = claimReferenceNumber;
                cmd.Parameters.Add(new OracleParameter("inCREATED", OracleDbType.Date)).Value = created;
                cmd.Parameters.Add(new OracleParameter("inMODIFIED", OracleDbType.Date)).Value = modified;
                cmd.Parameters.Add(new OracleParameter("inPUSHSTATUS", OracleDbType.Int32)).Value = pushStatus;
                cmd.Parameters.Add(new OracleParameter("inWAN", OracleDbType.Varchar2)).Value = wan;
                cmd.Parameters.Add(new OracleParameter("inAEEBUSROLE", OracleDbType.Raw)).Value = aeeBusRoleObid.ToByteArray();
                cmd.Parameters.Add(new OracleParameter("inAEERULEGROUP", OracleDbType.Raw)).Value = aeeRuleGroupObid.ToByteArray();
                cmd.Parameters.Add(new OracleParameter("inWORKPROVIDER", OracleDbType.Raw)).Value = workProviderObid.ToByteArray();
                cmd.ExecuteNonQuery();
            }
            finally
            {
                persistance.CloseConnection();
            }
        }
    }
}
