using System;

namespace Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary.EvteRas
{
    // The base of the report configuration records. They refer to one another by Guid
    // (QueryParameter.ReportQuery, SubScriptionQuery.Query, ...), so each record carries its Guid key.
    public class EntityModel
    {
        public Guid Id { get; set; }
    }
}
