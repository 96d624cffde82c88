// The Garvidor.Persistence.XmlPersistence namespace that AuditLogService's using line names; none of
// its types is used, so it is declared here once, empty.
namespace Garvidor.Persistence.XmlPersistence { }
