/*
 * Unwrapped reply returning a single UpdateResult string as a bare body element. Nothing in this
 * code limits what that string contains.
 */
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(IsWrapped = false)]
    public class SoltarexUpdateCaseResponse
    {
        private string updateResult;
        #region Properties

        [MessageBodyMember(Name = "UpdateResult", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public string UpdateResult
        {
            get { return this.updateResult; }
            set { this.updateResult = value; }
        }
        #endregion
    }
}
