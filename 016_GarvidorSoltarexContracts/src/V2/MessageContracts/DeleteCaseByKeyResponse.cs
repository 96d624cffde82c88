/*
 * Reply to delete-by-key that returns an Operationresult string. Its wrapper and element use a
 * different XML namespace from the request's, so a client has to map the two namespaces
 * separately.
 */
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(WrapperName = "DeleteCaseByKeyResponse", WrapperNamespace = "http://claims.example/casesvcMT/services/2012/01")]
    public   class DeleteCaseByKeyResponse
    {
        #region Properties
        private string operationresult;

        [MessageBodyMember(Name = "Operationresult", Namespace = "http://claims.example/casesvcMT/services/2012/01")]
        public string Operationresult
        {
            get { return this.operationresult; }
            set { this.operationresult = value; }
        }
        #endregion
    }
}
