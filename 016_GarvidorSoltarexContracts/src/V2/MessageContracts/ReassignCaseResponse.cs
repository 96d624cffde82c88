/*
 * Reply to a reassignment carrying one Succeeded flag. Because the field is a bool it holds false
 * until set, so a response that never assigns it reports false.
 */
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(WrapperName = "ReassignCaseResponse", WrapperNamespace = "http://claims.example/casesvc/services/2010/09")]
    public class ReassignCaseResponse
    {
        private bool succeeded;
        #region Properties

        [MessageBodyMember(Name = "Succeeded",Namespace = "http://claims.example/casesvc/services/2010/09")]
        public bool Succeeded
        {
            get { return this.succeeded; }
            set { this.succeeded = value; }
        }

        #endregion
    }
}
