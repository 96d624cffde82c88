/*
 * Defines the import contract: a data stream for a session and terminal, tagged with its source,
 * yields a result code and returns a snapshot id and error text as out parameters.
 */
using System;
using System.IO;

namespace Garvidor.Enterprise.LorbeRex
{
    public enum ImportSourceEnum
    {
        IS_ArchiceImport = 0,
        IS_Hub = 1,
        IS_Upload = 2
    }

    public enum ImportResultEnum
    {
        AssessmentDoesNotExist = 0,
        Completed = 1,
        Error = 2
    }

    public interface IBODataImporter
    {
        ImportResultEnum ImportData(Guid sessionId,string terminalId, Stream dataToImport, ImportSourceEnum dataSource, out Guid snapshotId, out string errors);
    }
}
