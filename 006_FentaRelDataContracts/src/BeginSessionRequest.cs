/*
 * Opens a session; the hash code is the shared key that the service checks.
 */
using System.Runtime.Serialization;

namespace FentaRel.DataContracts {
    [DataContract] public class BeginSessionRequest {
        public BeginSessionRequest(string hashCode) {
            HashCode = hashCode;
        }

        [DataMember] public string HashCode { get; set; }
    }
}
