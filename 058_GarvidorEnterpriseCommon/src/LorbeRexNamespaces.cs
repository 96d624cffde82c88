// Namespaces that 042 names in a using directive while using no type from them.
namespace Garvidor.Enterprise.Common.ModuleLogging { }
