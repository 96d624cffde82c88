/*
 * Base of the data-contract responses: whether the call succeeded, its code and its text.
 */
using System.Runtime.Serialization;

namespace FentaRel.DataContracts {
    [DataContract] public class BaseResponse {
        [DataMember] public bool IsSuccessful { get; set; }

        [DataMember] public MessageCodes MessageCode { get; set; }

        [DataMember] public string MessageText { get; set; }
    }
}
