/*
 * Unwrapped reply for pre-assessment creation that returns only the WAN string, upper-case, as a
 * bare body element.
 */
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(IsWrapped = false)]
    public class SoltarexCreatePreAssessmentResponse
    {
        private string wan;

        #region Properties

        [MessageBodyMember(Name = "WAN", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public string WAN
        {
            get { return this.wan; }
            set { this.wan = value; }
        }
        #endregion
    }
}
