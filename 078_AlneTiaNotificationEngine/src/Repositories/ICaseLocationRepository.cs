/*
 * Extends the generic repository for case locations with an address lookup and notification
 * stamping, both keyed by case id.
 */
using System;
using Garvidor.Enterprise.Entities;

namespace AlneTia.NotificationEngine.Repositories
{
    public interface ICaseLocationRepository : IRepository<AoCaseLocation, DataModels.AoCaseLocationModel, CaseLocationConditions>
    {
        VehicleLocationInfo GetAddressLocation(Guid aoCaseId);
        void RegisterNotification(Guid aoCaseId);
    }
}
