/*
 * Names one assessment by WAN and the user to reassign it to. Both members are IsRequired, so
 * deserializing a message that lacks either element throws a SerializationException.
 */
namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    using System.Runtime.Serialization;

    [DataContract(Namespace = "http://contracts.example/soltarexMS/services/2010/09", Name = "SoltarexAssmntReassignmentPart")]
    public class SoltarexAssmntReassignmentPart
    {
        [DataMember(Name = "WAN", IsRequired = true, Order = 0)]
        public string WAN { get; set; }

        [DataMember(Name = "ReassignToUser", IsRequired = true, Order = 1)]
        public string ReassignToUser { get; set; }
    }
}
