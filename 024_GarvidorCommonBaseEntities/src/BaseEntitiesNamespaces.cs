// The Garvidor.Common.BaseEntities sub-namespaces that using lines in the entity parts name; none
// of their types is used, so each is declared here once, empty. (BaseEntities.Type is left out: a
// namespace of that name would hide System.Type from the code of this namespace.)
namespace Garvidor.Common.BaseEntities.Actions { }
namespace Garvidor.Common.BaseEntities.Bapi { }
namespace Garvidor.Common.BaseEntities.Caching { }
namespace Garvidor.Common.BaseEntities.Collections { }
namespace Garvidor.Common.BaseEntities.Contracts { }
namespace Garvidor.Common.BaseEntities.CoreHelpers { }
namespace Garvidor.Common.BaseEntities.CustomAttributes { }
namespace Garvidor.Common.BaseEntities.DataAccess { }
namespace Garvidor.Common.BaseEntities.Entities { }
namespace Garvidor.Common.BaseEntities.EntityManagement { }
namespace Garvidor.Common.BaseEntities.Exceptions { }
namespace Garvidor.Common.BaseEntities.Interfaces { }
namespace Garvidor.Common.BaseEntities.Logging { }
namespace Garvidor.Common.BaseEntities.Messaging { }
namespace Garvidor.Common.BaseEntities.OPF { }
namespace Garvidor.Common.BaseEntities.Persistence { }
namespace Garvidor.Common.BaseEntities.ReferenceTypes { }
namespace Garvidor.Common.BaseEntities.Validation { }
namespace Garvidor.Common.BaseEntities.Xml { }
