/*
 * Unwrapped request that puts one SoltarexUpdatedCase directly into the SOAP body as the
 * SoltarexUpdatedCase element, with no enclosing element named after the operation.
 */
using System.ServiceModel;
using Garvidor.Soltarex.Contracts.V2.DataContracts;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(IsWrapped = false)]
    public class SoltarexUpdateCaseRequest
    {
        private SoltarexUpdatedCase soltarexUpdatedCase;
        #region Properties

        [MessageBodyMember(Name = "SoltarexUpdatedCase", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public SoltarexUpdatedCase SoltarexUpdatedCase
        {
            get { return this.soltarexUpdatedCase; }
            set { this.soltarexUpdatedCase = value; }
        }
        #endregion
    }
}
