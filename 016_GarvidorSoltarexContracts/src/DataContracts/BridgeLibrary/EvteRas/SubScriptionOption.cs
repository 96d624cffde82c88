/*
 * Ties a subscriber Guid to a report type and schedule: activation date, optional next runtime,
 * interval and level name.
 */
using System;

namespace Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary.EvteRas
{
    public class SubScriptionOption : EntityModel
    {
        public Guid Subscriber { get; set; }

        public DateTime ActivationDate { get; set; }

        /// <summary>
        /// Nullable, unlike ActivationDate, so a missing next run reads as null instead of
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? NextRuntime { get; set; }

        public string ReportType { get; set; }

        public int ScheduleInterval { get; set; }

        public string SubsCriptionLeve { get; set; }

    }
}
