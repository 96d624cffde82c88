/*
 * Unwrapped reply that returns Wan and AssessmentNumber as two sibling elements directly in the
 * SOAP body, since IsWrapped is false. XML names are case-sensitive, so this Wan differs on the
 * wire from the WAN used by the pre-assessment replies.
 */
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(IsWrapped = false)]
    public class SoltarexCreateCaseNoAssNumberResponse
    {
        private string wan;
        private string assessmentNumber;
        
        #region Properties

        [MessageBodyMember(Name = "Wan", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public string Wan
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
