// Namespaces that the activities name in a using directive and take no type from.
namespace FentaRel.Checksum { }
namespace FentaRel.Configuration { }
namespace FentaRel.DownloadService.DataContracts { }
