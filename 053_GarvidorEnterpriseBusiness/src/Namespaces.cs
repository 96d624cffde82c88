// Namespaces that using lines in 053 name and of which no type is used; each is declared here once, empty.
namespace Garvidor.Configuration.DataAccess { }
namespace Garvidor.Common.BusinessBase { }
namespace Garvidor.Common.Exceptions { }
namespace Garvidor.Common.Services.Logging { }
namespace Garvidor.Enterprise.Business.Messages { }
namespace Garvidor.Enterprise.Common.Backup { }
namespace Garvidor.Enterprise.Handling { }
namespace Garvidor.Enterprise.Persistence { }
namespace Garvidor.Enterprise.User.Services { }
namespace Garvidor.Persistence.OraclePersistence { }
