/*
 * Lookups used while validating and routing imported mail. One counts terminal master-list rows
 * for an exact terminal id; the other finds the assignee stored in the MUASHORTCUT table for a
 * receiver terminal. Each opens its own AEPersistence instead of using the import's persistence,
 * and wraps any failure in BODataImporterException.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.LorbeRex.Mappers;
using Garvidor.Enterprise.BackOffice;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Database;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using System.Data;

namespace Garvidor.Enterprise.LorbeRex.Importers
{
   public abstract partial class MailImporterBase<T> : MessageImporterBase where T: XmlToMailMapperBase
   {
      #region private methods

      private int GetTerminalIDCount(string terminalId)
      {
         int count = 0;

         try
         {
            using (AEPersistence persistence = new AEPersistence())
            {
               // The match is exact and case-sensitive, which is why callers try the lower-case
               // and upper-case forms separately.
               Garvidor.Common.BaseEntities.EntityQuery query = new Garvidor.Common.BaseEntities.EntityQuery(
                  typeof(MasterList_TerminalId),
                  "TERMINALID = :terminalid",
                  new String[] { "terminalid" },
                  new Object[] { terminalId });

               EntityList returnedEntities = persistence.ExecuteQuery(query);

               if (returnedEntities != null)
               {
                  // A null result counts as zero matches.
                  count = returnedEntities.Count;
               }
            }
         }
         catch (Exception ex)
         {
            throw new BODataImporterException(ex);
         }

         return count;
      }

      protected Guid CheckForMUShortcut(string terminalId)
      {
         Guid assignTo = Guid.Empty;

         try
         {
            using (AEPersistence persistence = new AEPersistence())
            {
               // UPPER on the column and ToUpper on the value make this match case-insensitive.
               // RawToHex returns the raw key as hex text so it can be turned into a Guid.
               using (OracleCommand cmd = new OracleCommand("SELECT RawToHex(AssignTo_FK) as AssignTo FROM MUASHORTCUT WHERE UPPER(ReceiverTerminalId) = :TerminalId", persistence.OpenConnection().OracleConnection))
               {
                  cmd.CommandType = CommandType.Text;
                  OracleParameter param = cmd.Parameters.Add(new OracleParameter("TerminalId", OracleDbType.Varchar2, 8));
                  // A null terminalId throws here, and the exception is wrapped like any other
                  // failure.
                  param.Value = terminalId.ToUpper();
                  // ExecuteScalar reads only the first row's value; no row or a NULL column leaves
                  // assignTo as Guid.Empty.
                  object retval = cmd.ExecuteScalar();
                  
                  if (retval != null && !Convert.IsDBNull(retval))
                  {
                     assignTo = Garvidor.Common.DataConversions.ConvertOracleRawToGuid(retval.ToString());
                  }
                  return assignTo;
               }
            }
         }
         catch (Exception ex)
         {
            throw new BODataImporterException(ex);
         }
      }

      #endregion
   }
}
