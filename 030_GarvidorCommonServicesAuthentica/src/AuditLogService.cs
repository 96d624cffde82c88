using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Services.Messaging;
using Garvidor.Persistence.XmlPersistence;
namespace Garvidor.Common.Services.Authentication
{
    /// <summary>
    /// Class provided save data to Audit log 
    /// </summary>
    internal class AuditLogService : IAuditLogService
    {
        public AuditLogService()
        {}
    }
}
