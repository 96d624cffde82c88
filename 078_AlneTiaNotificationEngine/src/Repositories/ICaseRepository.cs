using AlneTia.NotificationEngine.DataModels;
using Garvidor.Enterprise.Entities;

namespace AlneTia.NotificationEngine.Repositories
{
    public interface ICaseRepository : IRepository<AoAssessment, AoCaseDetailsModel, GenericConditions>
    {
    }
}
