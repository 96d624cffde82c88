// A namespace under 063's root that 064 names in a using directive while using no type from it.
// (064's using lines of Features.Entities and Features.Features.* are dropped instead: declaring those
// namespaces would hide Garvidor.Enterprise.Entities and the Features namespace from 063's own code.)
namespace Garvidor.Enterprise.Features.Plugins { }
