/*
 * Entity with two Guid values and an int Sequence; the bridge service's GetAllSubScriptionQuery
 * returns it inside a reports response.
 */
#region

using System;

#endregion

namespace Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary.EvteRas
{
    public class SubScriptionQuery : EntityModel
    {
        public Guid Query { get; set; }

        public Guid Level { get; set; }

        public int Sequence { get; set; }

        public SubScriptionQuery()
        {
        }
    }
}
