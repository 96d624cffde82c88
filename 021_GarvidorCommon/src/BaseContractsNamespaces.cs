// The Garvidor.Common.BaseContracts namespaces that using lines across the parts name; none of
// their types is used, so each is declared here once, empty.
namespace Garvidor.Common.BaseContracts { }
namespace Garvidor.Common.BaseContracts.Entities { }
namespace Garvidor.Common.BaseContracts.Exceptions { }
namespace Garvidor.Common.BaseContracts.ExtendedData { }
namespace Garvidor.Common.BaseContracts.Interfaces { }
namespace Garvidor.Common.BaseContracts.ObjectLayer { }
namespace Garvidor.Common.BaseContracts.Persistence { }
namespace Garvidor.Common.BaseContracts.References { }
namespace Garvidor.Common.BaseContracts.Serialization { }
namespace Garvidor.Common.BaseContracts.Serializers { }
namespace Garvidor.Common.BaseContracts.Service { }
namespace Garvidor.Common.BaseContracts.Types { }
namespace Garvidor.Common.BaseContracts.UserSessions { }
namespace Garvidor.Common.BaseContracts.Validation { }
// The same for the Garvidor.Common.Patterns namespaces that 009's entities name.
namespace Garvidor.Common.Patterns.Persistence { }
namespace Garvidor.Common.Patterns.Specification { }
