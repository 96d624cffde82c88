/*
 * Answers a session start with the identifier of the new session.
 */
using System.Runtime.Serialization;

namespace FentaRel.DataContracts {
    [DataContract] public class BeginSessionResponse : BaseResponse {
        [DataMember] public string SessionId { get; set; }
    }
}
