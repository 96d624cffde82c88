// Namespaces that the mapper parts (064, 068) name in a using directive while using no type from them.
namespace Garvidor.Enterprise.Mappers.Internal { }
namespace Garvidor.Enterprise.Mappers.Lookup { }
namespace Garvidor.GalviDor.Mappers.Classes { }
namespace RecordFramework { }
namespace RecordFramework.Attributes { }
