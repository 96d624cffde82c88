/*
 * Unwrapped request that selects an attachment by an AttachmentId string and an integer
 * AttachmentType. Both are sent as sibling elements directly in the SOAP body.
 */
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(IsWrapped = false)]
    public class SoltarexGetAttachmentRequest
    {
        private string attachmentId;
        private int attachmentType;

        #region Properties

        [MessageBodyMember(Name = "AttachmentId", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public string AttachmentId
        {
            get { return this.attachmentId; }
            set { this.attachmentId = value; }
        }

        /// <summary>
        /// As a plain int this member always carries a value, and nothing here limits which numbers
        /// are accepted.
        /// </summary>
        [MessageBodyMember(Name = "AttachmentType", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public int AttachmentType
        {
            get { return this.attachmentType; }
            set { this.attachmentType = value; }
        }

        #endregion
    }
}
