/*
 * Answers a file or chunk request: the status and the file's full length travel as SOAP headers,
 * and the requested bytes are the body.
 */
using System.IO;
using System.ServiceModel;

namespace FentaRel.DataContracts {
    [MessageContract] public class DownloadFileResponse {
        [MessageHeader] public bool CanCancel;

        [MessageHeader] public string FileName;

        [MessageHeader] public bool IsCompleted;

        [MessageHeader] public bool IsSuccessful;

        /// <summary>
        /// The length of the whole file, not of the piece in the body.
        /// </summary>
        [MessageHeader] public long Length;

        [MessageHeader] public MessageCodes MessageCode;

        [MessageHeader] public string MessageText;

        [MessageBodyMember] public Stream FileByteStream;
    }
}
