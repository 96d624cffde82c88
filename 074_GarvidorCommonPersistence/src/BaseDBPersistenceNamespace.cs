// The namespace that 052 (TTS engine) names in a using directive while using no type from it.
namespace Garvidor.Persistence.BaseDBPersistence { }
