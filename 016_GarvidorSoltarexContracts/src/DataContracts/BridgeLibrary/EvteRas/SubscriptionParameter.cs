/*
 * Stores one string value for a parameter, keyed by subscriber Guid and parameter Guid.
 */
using System;

namespace Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary.EvteRas
{
    public class SubscriptionParameter : EntityModel
    {
        public Guid SubScriber { get; set; }

        public Guid Parameter { get; set; }

        public string Value { get; set; }

    }
}
