/*
 * Records one queued report transmission for a subscriber Guid: its pending flag, runtime, source,
 * thread index and any error text.
 */
using System;

namespace Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary.EvteRas
{
    public class ReportTransmissionQueueModel : EntityModel
    {
        public Guid Subscriber { get; set; }

        public string Error { get; set; }

        public bool Pending { get; set; }

        public DateTime Runtime { get; set; }

        public string Source { get; set; }

        public int Threadindex { get; set; }

        /// <summary>
        /// Kept as a string, so it must be parsed before any numeric comparison.
        /// </summary>
        public string QueryExecutionTime { get; set; }

    }
}
