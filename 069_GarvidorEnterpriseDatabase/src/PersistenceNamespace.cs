// Namespaces named in using lines (003, 080, 041) while none of their types is used.
namespace Garvidor.Enterprise.Persistence { }
namespace Garvidor.Enterprise.Persistence.EventSubscriptionPublication.Filters { }
namespace Garvidor.Enterprise.Persistence.EntityQueries { }
