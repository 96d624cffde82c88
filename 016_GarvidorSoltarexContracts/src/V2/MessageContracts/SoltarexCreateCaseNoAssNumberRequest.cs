/*
 * Unwrapped request. Because IsWrapped is false, WCF writes the single SoltarexNewCaseNoAssNumber
 * straight into the SOAP body as the SoltarexExpedienteNoAssNumber element, with no
 * operation-named wrapper around it.
 */
using System.ServiceModel;
using Garvidor.Soltarex.Contracts.V2.DataContracts;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(IsWrapped = false)]
    public class SoltarexCreateCaseNoAssNumberRequest
    {
        private SoltarexNewCaseNoAssNumber soltarexExpedienteNoAssNumber;

        #region Properties

        [MessageBodyMember(Name = "SoltarexExpedienteNoAssNumber", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public SoltarexNewCaseNoAssNumber SoltarexExpedienteNoAssNumber
        {
            get { return this.soltarexExpedienteNoAssNumber; }
            set { this.soltarexExpedienteNoAssNumber = value; }
        }
        #endregion
    }
}
