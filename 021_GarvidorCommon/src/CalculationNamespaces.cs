// Namespaces that the calculation parts (048, 050) name in a using directive while using no type from them.
namespace Garvidor.Common.BaseServices { }
namespace Garvidor.Common.ErrorHandling { }
namespace Garvidor.Common.LookUps { }
namespace Garvidor.Common.Utils.XmlUtils { }
