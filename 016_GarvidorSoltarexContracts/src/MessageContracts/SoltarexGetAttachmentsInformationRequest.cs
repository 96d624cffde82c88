/*
 * Asks for attachment information on one assessment, named by AssessmentKeyId and Wan. Two flags
 * choose whether images and attachments are included. All four values go as sibling elements
 * straight in the body, because the contract is unwrapped.
 */
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    [MessageContractAttribute(IsWrapped = false)]
    public class SoltarexGetAttachmentsInformationRequest
    {
        private string _assessmentKeyId;

        private string _wan;

        /// <summary>
        /// Both flags default to false and, being bools, are always written. A caller that sets
        /// neither sends two explicit false values rather than missing elements.
        /// </summary>
        private bool _includeImages;

        private bool _includeAttachments;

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

        /// <summary>
        /// Wan and AssessmentKeyId are independent strings, and nothing in this contract requires
        /// either one or both to be set.
        /// </summary>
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

        [MessageBodyMemberAttribute(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09",
            Name = "IncludeImages")]
        public bool IncludeImages
        {
            get
            {
                return this._includeImages;
            }
            set
            {
                this._includeImages = value;
            }
        }

        [MessageBodyMemberAttribute(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09",
            Name = "IncludeAttachments")]
        public bool IncludeAttachments
        {
            get
            {
                return this._includeAttachments;
            }
            set
            {
                this._includeAttachments = value;
            }
        }
    }
}
