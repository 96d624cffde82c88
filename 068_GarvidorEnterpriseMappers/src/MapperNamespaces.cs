// Namespaces that 068 names in a using directive while using no type from them.
namespace Garvidor.Enterprise.Mappers.Internal { }
namespace Garvidor.Enterprise.Mappers.Lookup { }
namespace RecordFramework { }
namespace RecordFramework.Attributes { }
