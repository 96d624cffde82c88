// Namespaces that DocumentCommands names in using lines while using no type from them.
namespace Garvidor.Enterprise.Architectural.Utils { }
namespace Garvidor.Enterprise.Architectural.DocumentContracts.InputContracts { }
namespace Garvidor.Enterprise.Architectural.DocumentContracts.OutputContracts { }
