/*
 * Wrapped reply, unlike its unwrapped request, returning one AssmntDetresultXML string inside a
 * SoltarexGetAssessmentDetailsResponse element. Because it is a plain string, any XML it holds
 * travels as escaped text rather than as child elements.
 */
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(WrapperName = "SoltarexGetAssessmentDetailsResponse"
            , WrapperNamespace = "http://claims.example/casesvcMS/services/2010/09")]

    public class SoltarexGetAssessmentDetailsResponse
    {
        private string assmntDetresultXML;
        #region Properties

        [MessageBodyMember(Name = "AssmntDetresultXML", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public string AssmntDetresultXML
        {
            get { return this.assmntDetresultXML; }
            set { this.assmntDetresultXML = value; }
        }
        #endregion
    }
}
