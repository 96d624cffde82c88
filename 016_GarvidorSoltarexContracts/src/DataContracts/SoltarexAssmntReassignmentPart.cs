/*
 * Pairs an assessment's WAN with the user who should receive it, under the soltarexMS namespace;
 * both members are required, so a message lacking either one fails deserialization.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [DataContract(Namespace = "http://contracts.example/soltarexMS/services/2010/09", Name = "SoltarexAssmntReassignmentPart")]
    public class SoltarexAssmntReassignmentPart
    {
        string wAN;
        /// <summary>
        /// IsRequired only demands that the element be present; an element sent empty still yields
        /// an empty string.
        /// </summary>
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
