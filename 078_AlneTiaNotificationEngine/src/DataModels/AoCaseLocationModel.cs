/*
 * Describes where one case's vehicle is kept: the chosen location, body shop or lot, its entry and
 * withdrawal moments, and a day allowance.
 */
using System;

namespace AlneTia.NotificationEngine.DataModels
{
    public class AoCaseLocationModel
    {
        public string AoCaseId { get; set; }
        public string CompanyId { get; set; }

        public string VehicleLocationSelected { get; set; }
        public string BodyShopSelected { get; set; }
        public string CompanyLotSelected { get; set; }
        public string LocationCode { get; set; }

        /// <summary>
        /// Each date is a nullable DateTime while its time of day is a separate string, so both
        /// parts must be read together.
        /// </summary>
        public DateTime? EntryDate { get; set; }
        public string EntryTime { get; set; }
        public DateTime? WithdrawnDateBodyshop { get; set; }
        public string WithdrawnTimeBodyshop { get; set; }
        public DateTime? WithdrawnDate { get; set; }
        public string WithdrawnTime { get; set; }

        /// <summary>
        /// Nullable counts. Nothing here derives LocationDaysLeft from the other two.
        /// </summary>
        public int? LocationDaysAllowed { get; set; }
        public int? LocationDaysUsed { get; set; }
        public int? LocationDaysLeft { get; set; }
        public String AoCurrentEventCode { get; set; }
        public String Id { get; set; }
    }
}
