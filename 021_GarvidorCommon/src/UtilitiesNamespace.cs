// A namespace that the MUAssign parts (071) name in a using directive while using no type from it.
namespace Garvidor.Common.Utilities { }
