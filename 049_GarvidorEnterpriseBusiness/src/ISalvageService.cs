using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;

namespace Garvidor.Enterprise.Business
{
    /// <summary>
    /// The salvage partner's part service as SalvageService offers it: availability of the
    /// assessment's parts, reservation of the ordered ones and cancellation.
    /// </summary>
    public interface ISalvageService
    {
        ZendarexSalvage.GetDataResult Availability(OraclePersistence persistence, EntityDocument assessmentDoc);
        ZendarexSalvage.GetDataResult Reserve(OraclePersistence persistence, EntityDocument assessmentDoc);
        ZendarexSalvage.GetDataResult Cancel(OraclePersistence persistence, EntityDocument assessmentDoc);
    }
}
