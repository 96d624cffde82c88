/*
 * Closes a session and hands over its statistics.
 */
using System.Runtime.Serialization;

namespace FentaRel.DataContracts {
    [DataContract] public class EndSessionRequest : BaseRequest {
        public EndSessionRequest(string sessionId, string requestId, SessionStatistics statistics) : base(sessionId, requestId) {
            Statistics = statistics;
        }

        [DataMember] public SessionStatistics Statistics { get; set; }
    }
}
