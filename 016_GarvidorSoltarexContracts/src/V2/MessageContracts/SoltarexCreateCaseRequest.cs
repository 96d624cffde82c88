/*
 * Unwrapped request that places one SoltarexNewCase directly in the SOAP body as the
 * SoltarexNewCase element. With IsWrapped false, there is no enclosing element named after the
 * message.
 */
using System.ServiceModel;
using Garvidor.Soltarex.Contracts.V2.DataContracts;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(IsWrapped = false)]
    public class SoltarexCreateCaseRequest
    {
        private SoltarexNewCase soltarexNewCase;

        #region Properties

        [MessageBodyMember(Name = "SoltarexNewCase", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public SoltarexNewCase SoltarexNewCase
        {
            get { return this.soltarexNewCase; }
            set { this.soltarexNewCase = value; }
        }
        #endregion
    }
}
