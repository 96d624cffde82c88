/*
 * Names one image by a Guid and the case by its WAN string, sent as two sibling elements in an
 * unwrapped body.
 */
using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    [MessageContractAttribute(IsWrapped = false)]
    public class SoltarexGetAssessmentImageRequest
    {
        private Guid imageId;

        private string wan;

        /// <summary>
        /// ImageId is a value type, so it is always sent. If it is left unset, it goes out as the
        /// default Guid rather than being omitted.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "ImageId")]
        public Guid ImageId
        {
            get
            {
                return this.imageId;
            }
            set
            {
                this.imageId = value;
            }
        }

        [MessageBodyMemberAttribute(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "WAN")]
        public string WAN
        {
            get
            {
                return this.wan;
            }
            set
            {
                this.wan = value;
            }
        }
    }
}
