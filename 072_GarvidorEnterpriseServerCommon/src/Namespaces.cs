// Namespaces that using lines in 072 name and of which no type is used; each is declared here once, empty.
namespace Garvidor.Architectural.Services.Ticketing.TicketingProviders { }
namespace Garvidor.Common.XMLManager { }
namespace Garvidor.Enterprise.Common.BaseContracts { }
namespace Garvidor.Enterprise.Persistence.ManagerFactory { }
