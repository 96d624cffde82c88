/*
 * Base of the data-contract requests: the session and the request that a call belongs to.
 */
using System.Runtime.Serialization;

namespace FentaRel.DataContracts {
    [DataContract] public class BaseRequest {
        public BaseRequest() { }

        public BaseRequest(string sessionId, string requestId) {
            SessionId = sessionId;
            RequestId = requestId;
        }

        [DataMember] public string SessionId { get; set; }

        [DataMember] public string RequestId { get; set; }
    }
}
