/*
 * Base of the message-contract requests: the session and the request travel as body members,
 * after the file name of the derived message.
 */
using System.ServiceModel;

namespace FentaRel.DataContracts {
    [MessageContract] public class BaseMessageRequest {
        [MessageBodyMember(Order = 1)] public string RequestId;

        [MessageBodyMember(Order = 2)] public string SessionId;

        public BaseMessageRequest() { }

        public BaseMessageRequest(string sessionId, string requestId) {
            SessionId = sessionId;
            RequestId = requestId;
        }
    }
}
