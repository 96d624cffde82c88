/*
 * Adds notification stamping, keyed by compromise OBID, to the generic repository contract for
 * compromises.
 */
using System;
using Garvidor.Enterprise.Entities;

namespace AlneTia.NotificationEngine.Repositories
{
    public interface ICompromiseRepository : IRepository<AoCompromise, AlneTia.NotificationEngine.DataModels.CompromiseModel, CompromiseConditions>
    {
        void RegisterNotification(Guid compromiseOBID);
    }
}
