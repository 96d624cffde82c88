// A namespace that the MUAssign import (027) names in a using directive while using no type from it.
namespace Garvidor.Persistence.OraclePersistence { }
