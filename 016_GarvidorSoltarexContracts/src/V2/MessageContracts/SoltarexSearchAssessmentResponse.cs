/*
 * Wrapped reply returning the search results as one ResultXML string. The events reply uses the
 * same element name and namespace, so only the wrapper element tells the two replies apart.
 */
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(WrapperName = "SoltarexSearchAssessmentResponse"
        , WrapperNamespace = "http://claims.example/casesvcMS/services/2010/09")]
    public class SoltarexSearchAssessmentResponse
    {
        private string resultXML;
        #region Properties

        [MessageBodyMember(Name = "ResultXML", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public string ResultXML
        {
            get { return this.resultXML; }
            set { this.resultXML = value; }
        }
        #endregion
    }
}
