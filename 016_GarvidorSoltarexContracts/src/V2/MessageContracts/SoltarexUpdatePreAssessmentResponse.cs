/*
 * Unwrapped reply returning one UpdateResult string. Its element name and namespace match
 * SoltarexUpdateCaseResponse, so the two bodies look the same on the wire.
 */
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(IsWrapped = false)]
    public class SoltarexUpdatePreAssessmentResponse
    {
        private string updateresult;
        #region Properties

        [MessageBodyMember(Name = "UpdateResult", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public string UpdateResult
        {
            get { return this.updateresult; }
            set { this.updateresult = value; }
        }
        #endregion
    }
}
