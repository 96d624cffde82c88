// Namespaces that the entities name in a using directive while using no type from them.
namespace Garvidor.Enterprise.Contracts { }
namespace Garvidor.Enterprise.Resources { }
namespace Garvidor.Enterprise.Entities.References { }
namespace Result { }
