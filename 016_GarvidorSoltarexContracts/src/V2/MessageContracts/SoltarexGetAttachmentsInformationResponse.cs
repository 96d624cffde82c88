/*
 * Wrapped reply returning one AssmntAttchmntresultXML string inside a
 * SoltarexGetAttachmentsInformationResponse element. Only the attributed property is serialized;
 * its backing field, private by default, never reaches the wire.
 */
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(WrapperName = "SoltarexGetAttachmentsInformationResponse"
            , WrapperNamespace = "http://claims.example/casesvcMS/services/2010/09")]
    public class SoltarexGetAttachmentsInformationResponse
    {
        string assmntAttchmntresultXML;
        #region Properties

        [MessageBodyMember(Name = "AssmntAttchmntresultXML", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public string AssmntAttchmntresultXML
        {
            get { return this.assmntAttchmntresultXML; }
            set { this.assmntAttchmntresultXML = value; }
        }
        #endregion
    }
}
