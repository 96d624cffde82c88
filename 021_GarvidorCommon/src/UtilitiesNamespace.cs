// Garvidor.Common.Utilities, named in using lines (033 and others) while none of its types is used.
namespace Garvidor.Common.Utilities { }
