/*
 * Two hooks taking an assessment document; PreCalculate also receives the XRecordMapper used for
 * input records.
 */
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Mappers;

namespace Garvidor.Enterprise.Business
{
    public interface ICalculationWrapper
    {
        void PreCalculate(AssessmentDocument document, XRecordMapper inputMapper);
        void PostCalculate(AssessmentDocument document);
    }
}
