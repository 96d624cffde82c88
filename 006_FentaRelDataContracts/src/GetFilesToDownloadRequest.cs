/*
 * Carries the filters for the download-list request as a data contract, which is serialized into
 * the message body rather than split into headers.
 */
using System.Runtime.Serialization;

namespace FentaRel.DataContracts {
    [DataContract] public class GetFilesToDownloadRequest : BaseRequest {
        /// <summary>
        /// There is no parameterless constructor, because DataContractSerializer creates instances
        /// without running a constructor.
        /// </summary>
        public GetFilesToDownloadRequest(string sessionId, string requestId) : base(sessionId, requestId) { }

        [DataMember] public string ModelNumber { get; set; }

        [DataMember] public string ManufacturerCode { get; set; }

        [DataMember] public string CountryCode { get; set; }

        [DataMember] public string Options { get; set; }
    }
}
