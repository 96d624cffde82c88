/*
 * Describes one named report-query parameter as plain settable properties, with its data type kept
 * only as an int.
 */
using System;

namespace Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary.EvteRas
{
    public class QueryParameter : EntityModel
    {
        public Guid ReportQuery { get; set; }

        public string DefaultValue { get; set; }

        public int ParameterDataType { get; set; }

        public string Description { get; set; }

        public string ParameterName { get; set; }

    }
}
