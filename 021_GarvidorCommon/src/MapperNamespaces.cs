// Namespaces that the mapper parts (064, 068) name in a using directive while using no type from them.
namespace Garvidor.Common.BaseFaultContracts { }
namespace Garvidor.Common.DbAccess.Databases.IntegratedDB.OwnerDataSet { }
namespace Garvidor.Common.DbAccess.Framework { }
namespace Garvidor.Common.EntityContract { }
namespace Garvidor.Common.Exceptions { }
namespace Garvidor.Common.Extensions { }
namespace Garvidor.Common.Logging { }
namespace Garvidor.Common.UIContract { }
