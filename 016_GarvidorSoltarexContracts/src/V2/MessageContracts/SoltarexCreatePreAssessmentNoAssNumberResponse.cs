/*
 * Unwrapped reply that returns WAN and AssessmentNumber as two sibling elements directly in the
 * SOAP body.
 */
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(IsWrapped = false)]
    public class SoltarexCreatePreAssessmentNoAssNumberResponse
    {
        private string wan;
        private string assessmentNumber;

        #region Properties

        /// <summary>
        /// Spelled WAN in upper case, unlike the Wan element of the case-creation replies. XML
        /// names are case-sensitive, so clients must match this exact form.
        /// </summary>
        [MessageBodyMember(Name = "WAN", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public string WAN
        {
            get { return this.wan; }
            set { this.wan = value; }
        }

        [MessageBodyMember(Name = "AssessmentNumber", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public string AssessmentNumber
        {
            get { return this.assessmentNumber; }
            set { this.assessmentNumber = value; }
        }
        #endregion
    }
}
