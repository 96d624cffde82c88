/*
 * The service's answer codes. The values are those of the download service proxy's copy;
 * NoFilesFound is the name the synchronization uses for FilesNotFound.
 */
namespace FentaRel.DataContracts {
    public enum MessageCodes {
        Ok = 0,
        Exception = 1,
        FilesNotFound = 2,
        InvalidHashCode = 3,
        NoFilesFound = FilesNotFound
    }
}
