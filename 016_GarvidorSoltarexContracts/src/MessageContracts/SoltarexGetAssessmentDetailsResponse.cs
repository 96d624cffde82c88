/*
 * Returns the assessment details as one string inside the SoltarexGetAssessmentDetailsResponse
 * wrapper. The member is a string even though its name says XML, so any markup in it is escaped as
 * text and must be parsed again by the receiver.
 */
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    [MessageContractAttribute(IsWrapped = true, WrapperName = "SoltarexGetAssessmentDetailsResponse",
        WrapperNamespace = "http://garvidor.com.mx/soltarexMS/services/2010/09")]
    public class SoltarexGetAssessmentDetailsResponse
    {
        private string assmntDetresultXML;

        [MessageBodyMemberAttribute(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09",
            Name = "AssmntDetresultXML")]
        public string AssmntDetresultXML
        {
            get
            {
                return this.assmntDetresultXML;
            }
            set
            {
                this.assmntDetresultXML = value;
            }
        }
    }
}
