/*
 * Identifies an assessment by AssessmentKeyId and Wan, sent as two sibling string elements in an
 * unwrapped body. Nothing here requires either one to be set, or says which one is used when both
 * are.
 */
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Garvidor.Soltarex.Contracts.MessageContracts 
{
    [MessageContractAttribute(IsWrapped = false)]
    public class SoltarexGetAssessmentDetailsRequest
    {
        private string _assessmentKeyId;

        private string _wan;

        [MessageBodyMemberAttribute(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09",
            Name = "AssessmentKeyId")]
        public string AssessmentKeyId
        {
            get
            {
                return this._assessmentKeyId;
            }
            set
            {
                this._assessmentKeyId = value;
            }
        }

        [MessageBodyMemberAttribute(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09",
            Name = "Wan")]
        public string Wan
        {
            get
            {
                return this._wan;
            }
            set
            {
                this._wan = value;
            }
        }
    }
}
