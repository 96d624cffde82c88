/*
 * Wrapped reply returning one InpartInforesultXML string in a SoltarexGetInpartInformationResponse
 * element. Any XML inside it is carried as escaped text and must be parsed by the caller.
 */
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(WrapperName = "SoltarexGetInpartInformationResponse"
                , WrapperNamespace = "http://claims.example/casesvcMS/services/2010/09")]
    public class SoltarexGetInpartInformationResponse
    {
        private string inpartInforesultXML;

        #region Properties

        [MessageBodyMember(Name = "InpartInforesultXML", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public string InpartInforesultXML
        {
            get { return this.inpartInforesultXML; }
            set { this.inpartInforesultXML = value; }
        }
        #endregion
    }
}
