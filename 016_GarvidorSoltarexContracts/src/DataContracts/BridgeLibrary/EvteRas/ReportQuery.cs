/*
 * Holds a report query's name, description, query text, split cell and timeout as plain settable
 * properties with no checks.
 */
namespace Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary.EvteRas
{
    public class ReportQuery : EntityModel
    {
        public string Description { get; set; }

        public string Name { get; set; }

        public string QueryText { get; set; }

        public string SPlitCell { get; set; }

        public int QueryTimeOut { get; set; }

    }
}
