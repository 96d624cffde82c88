/*
 * Pairs a WAN with the user to reassign it to, both required and in that order, under the
 * namespace shared with the administrative data. It is not interchangeable on the wire with
 * AssessmentReassignmentPart.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    [DataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09",
        Name = "SoltarexAssmntReassignmentPart")]
    public class SoltarexAssmntReassignmentPart
    {
        [DataMember(
            Name = "WAN",
            IsRequired = true,
            Order = 0
        )]
        public string WAN { get; set; }

        [DataMember(
             Name = "ReassignToUser",
             IsRequired = true,
             Order = 1
         )]
        public string ReassignToUser { get; set; }
    }
}
