/*
 * Contract that derives an assessor fee from an assessment document.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business
{
    public interface IFeeCalculation
    {
        AssessorFee Calculate(AssessmentDocument doc);
    }
}
