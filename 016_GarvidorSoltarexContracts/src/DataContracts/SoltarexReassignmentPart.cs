/*
 * Asks for the case identified by WAN to be handed to the user named in ReassignToUser. Both
 * elements are required, so deserialization rejects a message that lacks either one.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    /// <summary>
    /// Its XML namespace differs from the one used by the pre-assessment and rate contracts.
    /// </summary>
    [DataContract(Name = "SoltarexReassignmentPart", Namespace = "http://claims-services.example/soltarex/services/2010/09")]
    public class SoltarexReassignmentPart
    {
        private string wAN;
        private string reassignToUser;

        [DataMember(Name = "WAN", Order = 0, IsRequired = true)]
        public string WAN
        {
            get
            {
                return wAN;
            }
            set
            {
                wAN = value;
            }
        }
        
        [DataMember(Name = "ReassignToUser", Order = 1, IsRequired = true)]
        public string ReassignToUser
        {
            get
            {
                return reassignToUser;
            }
            set
            {
                reassignToUser = value;
            }
        }
    }
}
