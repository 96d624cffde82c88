/*
 * Describes a WCF message that asks for one piece of a named file. The filter values and the byte
 * range travel as SOAP headers, and the file name is the body.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace FentaRel.DataContracts {
    [MessageContract] public class DownloadChunkRequest : BaseMessageRequest {
        [MessageHeader] public RunModes RunMode;

        /// <summary>
        /// The offset is a long so that positions beyond the int range can be requested, and
        /// ChunkSize limits the length of the piece.
        /// </summary>
        [MessageHeader] public long Offset;

        [MessageHeader] public int ChunkSize;

        [MessageHeader] public string LastVersion;

        [MessageHeader] public string CountryCode;

        [MessageHeader] public string ManufacturerCode;

        [MessageHeader] public string ModelNumber;

        [MessageBodyMember] public string FileName;

        public DownloadChunkRequest() : base() { }

        public DownloadChunkRequest(string sessionId, string requestId) : base(sessionId, requestId) { }
    }
}
