/*
 * Wrapped reply returning one SoltarexCaseDetails under an element of the same name. It has the
 * same shape as the GC variant and differs only in payload type and element names.
 */
using System.ServiceModel;
using Garvidor.Soltarex.Contracts.V2.DataContracts;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(WrapperName = "SoltarexGetCaseDetailsResponse"
        , WrapperNamespace = "http://claims.example/casesvcMS/services/2010/09")]
    public class SoltarexGetCaseDetailsResponse
    {
        private SoltarexCaseDetails soltarexCaseDetails;

        #region Properties
        [MessageBodyMember(Name = "SoltarexCaseDetails", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public SoltarexCaseDetails SoltarexCaseDetails
        {
            get {return this.soltarexCaseDetails;}
            set { this.soltarexCaseDetails = value; }
        }
        #endregion
    }
}
