using AlneTia.NotificationEngine.DataModels;
using Garvidor.Enterprise.Entities;

namespace AlneTia.NotificationEngine.Repositories
{
    public interface ICaseConfigRepository : IRepository<AoCaseConfig, AoCaseConfigurationModel, CaseConfigConditions>
    {
    }
}
