// Namespaces that the mapper parts (064, 068) name in a using directive while using no type from them.
namespace Garvidor.Enterprise.Entities.Enums { }
namespace Garvidor.Enterprise.Entities.MetaModel { }
