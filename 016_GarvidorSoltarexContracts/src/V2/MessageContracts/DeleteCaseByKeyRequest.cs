/*
 * Request message carrying one string, Casekey, in a wrapper named exactly DeleteCasebyKeyRequest.
 * The wire names come from the attributes, so that spelling, not the file name, is what callers
 * must match.
 */
using Garvidor.Soltarex.Contracts.V2.DataContracts;
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(WrapperName = "DeleteCasebyKeyRequest", WrapperNamespace = "http://claims.example/casesvc/servicesMT/2010/09")]
    public class DeleteCasebyKeyRequest
    {

        private string casekey;

        #region Properties
        [MessageBodyMember(Name = "Casekey", Namespace = "http://claims.example/casesvc/servicesMT/2010/09")]
        public string Casekey
        {
            get { return this.casekey; }
            set { this.casekey = value; }
        }
        #endregion
    }
}
