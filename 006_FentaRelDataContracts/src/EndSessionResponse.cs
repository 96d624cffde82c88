/*
 * Answers a session end.
 */
using System.Runtime.Serialization;

namespace FentaRel.DataContracts {
    [DataContract] public class EndSessionResponse : BaseResponse {
    }
}
