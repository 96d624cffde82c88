/*
 * Wrapped reply returning one SoltarexCaseDetailsGC in an element of the same name. It mirrors
 * SoltarexGetCaseDetailsResponse and differs from it only in payload type, element name and
 * wrapper name.
 */
using System.ServiceModel;
using Garvidor.Soltarex.Contracts.V2.DataContracts;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(WrapperName = "SoltarexGetCaseDetailsGCResponse"
        , WrapperNamespace = "http://claims.example/casesvcMS/services/2010/09")]
    public class SoltarexGetCaseDetailsGCResponse
    {
        private SoltarexCaseDetailsGC soltarexCaseDetailsGC;

        #region Properties
        [MessageBodyMember(Name = "SoltarexCaseDetailsGC", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public SoltarexCaseDetailsGC SoltarexCaseDetailsGC
        {
            get { return this.soltarexCaseDetailsGC; }
            set { this.soltarexCaseDetailsGC = value; }
        }
        #endregion
    }
}
