/*
 * Holds short string keys, one per activity stage, so other code can refer to each activity by
 * key.
 */
namespace FentaRel.Common
{
    public class ConstantsForActivities
    {
        public const string ConnectionActivityKey = "Conn";
        public const string SynchronizationActivityKey = "LocalFilesVal";
        public const string DownloadFilesActivityKey = "Down";
        public const string CompletionActivityKey = "Compl";
    }
}
