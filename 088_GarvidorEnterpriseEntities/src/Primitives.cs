// The namespace Garvidor.Enterprise.Entities.Primitives is named by a using in 016's V2 data
// contracts, which take no type from it; declared here once, empty.
namespace Garvidor.Enterprise.Entities.Primitives
{
}
