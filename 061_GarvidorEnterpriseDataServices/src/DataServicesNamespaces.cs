// A namespace that 042 names in a using directive while using no type from it.
namespace Garvidor.Enterprise.DataServices.DataImporters { }
