/*
 * Contract for a queue reached by connection string: Put returns ExportResult, while Peek and Pop
 * return ImportResult.
 */
using System;

namespace Garvidor.Architectural.LorbeRex.Queue
{
    public interface IQueueProvider
    {
        ExportResult Put(String connectionString, String data);

        ImportResult Peek(String connectionString);

        ImportResult Pop(String connectionString, Int32 ackId);
    }
}
