// Namespaces that the entity parts name in a using directive while using no type from them.
namespace Garvidor.Common.Abstracts { }
namespace Garvidor.Common.Abstracts.Exceptions { }
namespace Garvidor.Common.BaseCollections { }
namespace Garvidor.Common.BaseExceptions { }
namespace Garvidor.Common.BaseValidation { }
namespace Garvidor.Common.Container { }
namespace Garvidor.Common.Contracts { }
namespace Garvidor.Common.DataSource { }
namespace Garvidor.Common.ExceptionHandling { }
namespace Garvidor.Common.Log { }
namespace Garvidor.Common.RelationClasses { }
namespace Garvidor.Common.Security { }
namespace Garvidor.Common.SchedulerService { }
namespace Garvidor.Common.XmlUtilities { }
