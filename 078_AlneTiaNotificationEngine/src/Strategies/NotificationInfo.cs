/*
 * Carries one case's data between the notificator and a strategy. Each caller fills only the
 * properties it needs, so the others stay null or zero.
 */
using AlneTia.NotificationEngine.DataModels;
using AlneTia.NotificationEngine.Repositories;
using Garvidor.Enterprise.Entities;

namespace AlneTia.NotificationEngine.Strategies
{
    internal class NotificationInfo
    {
        public AoCaseDetailsModel CaseDetails { get; set; }
        public CompromiseModel Compromise { get; set; }
        public AoCaseLocationModel Location { get; set; }
        public AoCaseConfigurationModel Configuration { get; set; }
        public VehicleLocationInfo VehicleLocationInfo { get; set; }
        public WFStatusTransLation StatusTranslation { get; set; }
        /// <summary>
        /// Nothing in these files sets this value, so it defaults to zero.
        /// </summary>
        public decimal AppliedPercNotification { get; set; }
    }
}
