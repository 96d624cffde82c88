// Namespaces that using lines in 059 name and of which no type is used; each is declared here once, empty.
// (Its using of Garvidor.Enterprise.Business.Utils is dropped instead: that namespace would hide CommonTools.Utils from 050.)
namespace Garvidor.Common.CommandsSpecification { }
namespace Garvidor.Common.Settings { }
namespace Garvidor.Common.UtilityServices { }
namespace Garvidor.Enterprise.Architectural.RulesWrappers { }
namespace Garvidor.Enterprise.Business.AssessmentServices { }
namespace Garvidor.Enterprise.Business.ImageManagement { }
namespace Garvidor.Enterprise.Business.JobManagement { }
namespace Garvidor.Enterprise.Business.NoteManaging { }
namespace Garvidor.Enterprise.Business.UtilityServices { }
namespace Garvidor.Enterprise.Business.VersionCompare { }
namespace Garvidor.Enterprise.Common.BusinessComponent { }
namespace Garvidor.Enterprise.Common.DataAccess { }
namespace Garvidor.Enterprise.DataServices.DataPackagers { }
namespace Garvidor.Enterprise.DataServices.DataPackagers.DataExchangeFormats.Parsers { }
namespace Garvidor.Enterprise.DataServices.DataPackagers.DataExchangeBaseFormats.Parsers { }
namespace Garvidor.Enterprise.Persistence.Queries { }
namespace Garvidor.Enterprise.Persistence.XmlPersistenceClasses { }
namespace Garvidor.Persistence.CommonPersistence { }
namespace Select.Pdf { }
