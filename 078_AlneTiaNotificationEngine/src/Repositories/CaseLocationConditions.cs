using System;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using AlneTia.NotificationEngine.DataModels;

namespace AlneTia.NotificationEngine.Repositories
{
    /// <summary>
    /// Contains the conditions for the GetList method.
    /// </summary>
    public class CaseLocationConditions
    {
        /// <summary>
        /// Gets or sets the aoCaseId.
        /// </summary>
        public Guid CaseId { get; set; }
        /// <summary>
        /// Gets or sets the companyId.
        /// </summary>
        public Guid CompanyId { get; set; }
        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        public AoVehicleLocationEnum VehicleLocation { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether only pending notifications are read.
        /// </summary>
        public bool OnlyPendingNotifications { get; set; }
    }

}
