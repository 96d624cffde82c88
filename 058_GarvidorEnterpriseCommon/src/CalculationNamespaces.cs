// Namespaces that the calculation parts (048, 050) name in a using directive while using no type from them.
namespace Garvidor.Enterprise.Common.Configuration { }
