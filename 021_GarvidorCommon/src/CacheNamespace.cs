// The Garvidor.Common.Cache namespace that using lines in 031's entities name; none of its types is
// used, so it is declared here once, empty.
namespace Garvidor.Common.Cache { }
