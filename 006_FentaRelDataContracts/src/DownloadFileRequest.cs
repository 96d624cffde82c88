/*
 * Describes a WCF message that asks for a whole named file, with the same filter headers as the
 * chunk request but no offset or size.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace FentaRel.DataContracts {
    [MessageContract] public class DownloadFileRequest : BaseMessageRequest {
        [MessageHeader] public string LastVersion;

        [MessageHeader] public string CountryCode;

        [MessageHeader] public string ManufacturerCode;

        [MessageHeader] public string ModelNumber;

        /// <summary>
        /// The file name is the only body member, and every filter above is sent as a SOAP header.
        /// </summary>
        [MessageBodyMember] public string FileName;

        public DownloadFileRequest() : base() { }

        public DownloadFileRequest(string sessionId, string requestId) : base(sessionId, requestId) { }
    }
}
