/*
 * Pairs an assessment's WAN with the user it should move to; both members are required, so a
 * message lacking either element fails deserialization.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    /// <summary>
    /// Uses the soltarex namespace rather than soltarexMS, so it does not match
    /// SoltarexAssmntReassignmentPart on the wire even though the members are the same.
    /// </summary>
    [DataContract(Namespace = "http://contracts.example/soltarex/services/2010/09", Name = "AssessmentReassignmentPart")]
    public class AssessmentReassignmentPart
    {
        string wAN;
        [DataMember(Name = "WAN", IsRequired = true, Order = 0)]
        public string WAN
        {
            get { return wAN; }
            set { wAN = value; }
        }

        string reassignToUser;
        [DataMember(Name = "ReassignToUser", IsRequired = true, Order = 1)]
        public string ReassignToUser
        {
            get { return reassignToUser; }
            set { reassignToUser = value; }
        }

    }
}
