// Namespaces that the mapper parts (064, 068) name in a using directive while using no type from them.
namespace Garvidor.Enterprise.Common.Entities { }
namespace Garvidor.Enterprise.Common.Mappers { }
namespace Garvidor.Enterprise.Common.ParameterServices { }
namespace Garvidor.Enterprise.Common.Strings { }
namespace Garvidor.Enterprise.Settings { }
