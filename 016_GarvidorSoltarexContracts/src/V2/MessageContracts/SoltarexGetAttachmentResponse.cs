/*
 * Wrapped reply returning the attachment as one AttchmntresultXML string inside a
 * SoltarexGetAttachmentResponse element. Any markup in the string is escaped text rather than
 * child elements.
 */
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(WrapperName = "SoltarexGetAttachmentResponse"
                , WrapperNamespace = "http://claims.example/casesvcMS/services/2010/09")]
    public class SoltarexGetAttachmentResponse
    {
        private string attchmntresultXML;
        #region Properties

        [MessageBodyMember(Name = "AttchmntresultXML", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public string AttchmntresultXML
        {
            get { return this.attchmntresultXML; }
            set { this.attchmntresultXML = value; }
        }
        #endregion
    }
}
