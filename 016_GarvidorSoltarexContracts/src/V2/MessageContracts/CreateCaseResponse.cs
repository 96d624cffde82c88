/*
 * Reply message for case creation that returns a single Wan string inside a CreateCaseResponse
 * wrapper, in the same XML namespace as CreateCaseRequest.
 */
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(WrapperName = "CreateCaseResponse", WrapperNamespace = "http://claims.example/casesvc/services/2010/09")]
    public class CreateCaseResponse
    {
        private string wan;
        #region Properties

        [MessageBodyMember(Name = "Wan",Namespace = "http://claims.example/casesvc/services/2010/09")]
        public string Wan
        {
            get { return this.wan; }
            set { this.wan = value; }
        }
        #endregion
    }
}
