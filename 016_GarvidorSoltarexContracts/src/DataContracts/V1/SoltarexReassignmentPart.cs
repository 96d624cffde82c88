/*
 * Names a case by its WAN together with the user it should be handed to. Both elements are
 * required, so a message that lacks either one fails deserialization. An empty or nil value still
 * passes, because nothing checks the content.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{

    [DataContract(Name = "SoltarexReassignmentPart", Namespace = "http://garvidor.com.mx/soltarex/services/2010/09")]
    public class SoltarexReassignmentPart
    {
        private string wAN;
        private string reassignToUser;

        [DataMemberAttribute(Order = 0, IsRequired = true, Name = "WAN")]
        public string WAN
        {
            get { return this.wAN; }
            set { this.wAN = value; }
        }

        [DataMemberAttribute(Order = 1, IsRequired = true, Name = "ReassignToUser")]
        public string ReassignToUser
        {
            get { return this.reassignToUser; }
            set { this.reassignToUser = value; }
        }
    }
}
