/*
 * Names and describes a report type as two plain strings.
 */
namespace Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary.EvteRas
{
    public class ReportType : EntityModel
    {
        public string Description { get; set; }

        public string Name { get; set; }

    }
}
