/*
 * Wrapped reply returning the pre-assessment details as one PAssmntDetresultXML string inside a
 * SoltarexGetPreAssessmentDetailsResponse element. Markup in the string is escaped text, not child
 * elements.
 */
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(WrapperName = "SoltarexGetPreAssessmentDetailsResponse"
        , WrapperNamespace = "http://claims.example/casesvcMS/services/2010/09")]
    public class SoltarexGetPreAssessmentDetailsResponse
    {
        private string passmntDetresultXML;
        #region Properties

        [MessageBodyMember(Name = "PAssmntDetresultXML", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public string PAssmntDetresultXML
        {
            get { return this.passmntDetresultXML; }
            set { this.passmntDetresultXML = value; }
        }
        #endregion
    }
}
