namespace Garvidor.Common.Services.Authentication
{
    /// <summary>
    /// Service that saves data to the audit log; AuditLogService implements it.
    /// </summary>
    internal interface IAuditLogService
    {
    }
}
