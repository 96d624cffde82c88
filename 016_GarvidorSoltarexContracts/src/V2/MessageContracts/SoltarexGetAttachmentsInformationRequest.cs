/*
 * Unwrapped request for the attachments of one assessment, named by AssessmentKeyId, with two
 * flags that choose whether images and attachments are included. All three are written as sibling
 * elements directly in the SOAP body.
 */
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(IsWrapped = false)]
    public class SoltarexGetAttachmentsInformationRequest
    {
        string assessmentKeyId;
        bool includeImages;
        bool includeAttachments;

        #region Properties

        [MessageBodyMember(Name = "AssessmentKeyId", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public string AssessmentKeyId
        {
            get { return this.assessmentKeyId; }
            set { this.assessmentKeyId = value; }
        }

        /// <summary>
        /// This flag and IncludeAttachments are bools that default to false, so a request that sets
        /// neither sends false for both.
        /// </summary>
        [MessageBodyMember(Name = "IncludeImages", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public bool IncludeImages
        {
            get { return this.includeImages; }
            set { this.includeImages = value; }
        }

        [MessageBodyMember(Name = "IncludeAttachments", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public bool IncludeAttachments
        {
            get { return this.includeAttachments; }
            set { this.includeAttachments = value; }
        }

        #endregion
    }
}
