/*
 * Maps a message type identifier to a new importer instance on every call. Two mail identifiers
 * share the instruction mail importer. Any unknown identifier throws BODataImporterException,
 * which CallAndRunImporter turns into an Error result for that item.
 */
using Garvidor.Enterprise.LorbeRex.Importers;

namespace Garvidor.Enterprise.LorbeRex
{
    internal static class ImporterFactory
    {
        internal static IBODataImporter CreateMessageHandler(string dataType)
        {
            // Matching is exact and case-sensitive, so an identifier that differs only in case
            // falls to the default.
            switch(dataType)
            {
                case "MSGTYPE_MAIL":
                case "MSGTYPE_IND_INSTRMAIL_CB":
                    return new InstructionMailImporter();
                case "MSGTYPE_MAIL_EXT":
                    return new InstructionMailExtImporter();
                case "MSGTYPE_MAIL_INTADV":
                    return new InterimAdviceMailImporter();
                case "MSGTYPE_MAIL_ADMIN":
                    return new AdminMailImporter();
                case "MSGTYPE_SALVAGE_CONF":
                    return new SalvageMessageImporter();
                case "MSGTYPE_MAIL_SAXIF":
                   return new AssessmentSAXIFImporter();
                case "MSGTYPE_MAIL_SUPPLEMENTARY_APPROVAL":
                    return new SupplementaryApprovalMailImporter();
                default:
                    throw new BODataImporterException(
                        string.Format("Unknown dataType {0}, the ImporterFactory does not have a definition for this type of message.",
                        dataType));
            }
        }
    }
}
