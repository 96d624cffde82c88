/*
 * Unwrapped request sending one SoltarexAssessmentEventsKeyInfo as the bare body element
 * SoltarexAssessmentEventsKeyInfo. The C# property is named AssessmentEventsKeyInfo, but the
 * attribute's Name, not the property name, sets the element.
 */
using System.ServiceModel;
using Garvidor.Soltarex.Contracts.V2.DataContracts;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(IsWrapped = false)]
    public class SoltarexGetAssessmentEventsRequest
    {
        private SoltarexAssessmentEventsKeyInfo assessmentEventsKeyInfo;
        #region Properties

        [MessageBodyMember(Name = "SoltarexAssessmentEventsKeyInfo", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public SoltarexAssessmentEventsKeyInfo AssessmentEventsKeyInfo
        {
            get { return this.assessmentEventsKeyInfo; }
            set { this.assessmentEventsKeyInfo = value; }
        }
        #endregion
    }
}
