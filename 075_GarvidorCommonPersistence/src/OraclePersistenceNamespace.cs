// Namespaces that using lines name (027, 039) while using no type from them.
namespace Garvidor.Persistence.OraclePersistence { }
namespace Garvidor.Persistence.OraclePersistence.Queries { }
namespace Garvidor.Persistence.OraclePersistence.Expressions { }
