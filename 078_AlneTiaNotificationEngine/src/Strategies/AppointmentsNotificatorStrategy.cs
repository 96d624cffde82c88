/*
 * Sends appointment notifications: it finds active compromises for a company whose date falls
 * inside the configured notice window and emails the user responsible for each one. FindCases
 * reads the company's custom case configuration and its pending compromises, and returns one entry
 * per compromise that passes. BuildReceivers looks up that user's role record to get the address.
 * BuildEmailBody fills a resource template with case and compromise fields, and
 * RegisterNotification records the compromise id once the push succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AlneTia.NotificationEngine.DataModels;
using AlneTia.NotificationEngine.Repositories;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;

namespace AlneTia.NotificationEngine.Strategies
{
    class AppointmentsNotificatorStrategy : INotificatorStrategy
    {
        private readonly NotificationContext _notificationContext;

        public AppointmentsNotificatorStrategy(NotificationContext notificationContext)
        {
            _notificationContext = notificationContext;
        }

        /// <summary>
        /// Returns an empty array when the entry has no compromise. Otherwise it returns exactly
        /// one address or throws.
        /// </summary>
        public SmtpAddress[] BuildReceivers(NotificationInfo notificationInfo)
        {
            List<SmtpAddress> smtpAddresses = new List<SmtpAddress>();
            if (notificationInfo.Compromise != null)
            {
                using (var persistence = new AEPersistence())
                {
                    var userId = new Guid(notificationInfo.Compromise.UserId);
                    // The user id string is parsed to a Guid and bound as its byte array to match
                    // OBID. The cast requires AEPersistence to be an OraclePersistence, otherwise
                    // InvalidCastException is thrown.
                    var ret = (EntityList<AeeBusRole>)((OraclePersistence)persistence).Search("AeeBusRole.OBID = :userId", null, typeof(AeeBusRole),
                                                 new[] {"userId"}, new object[] {userId.ToByteArray()}, 0);
                    if (ret.Count == 0)
                    {
                        throw new System.ApplicationException("Unable to find responsible user for compromiseId: " +
                                                    notificationInfo.Compromise.Id);
                    }
                    // Only the first matching role record is used, even if several match.
                    var user = ret[0];
                    smtpAddresses.Add(new SmtpAddress()
                                          {
                                              Email = user.Email,
                                              Title = _notificationContext.CommonRepository.FormatUserName(user.Description, user.Firstname, user.Lastname, user.Login_Name)
                                          });
                }
            }
            return smtpAddresses.ToArray();
        }

        public Dictionary<Guid, NotificationInfo> FindCases(Guid companyId)
        {
            AxTrace.TraceEnter();

            Dictionary<Guid, NotificationInfo> cases = new Dictionary<Guid, NotificationInfo>();
            // Only the company's Custom configuration type is read.
            var condition = new CaseConfigConditions() { CompanyId = companyId, ConfigurationType = AoConfigurationTypeEnum.Custom };

            AxTrace.TraceInformation(string.Format("Finding cases...CompanyId: {0}", companyId));

            // First() throws InvalidOperationException when the company has no such configuration.
            var config = _notificationContext.CaseConfigRepository.GetList(condition).First();

            AxTrace.TraceVerbose(string.Format("* config.HoursNotifyCompromise: {0}", config.HoursNotifyCompromise));

            var compromises = _notificationContext
                .CompromiseRepository
                .GetList(new CompromiseConditions { CompanyId = companyId, OnlyPendingNotifications = true });

            // Inactive compromises are skipped. So are those whose date was never set and still
            // equals DateTime.MinValue.
            foreach (var compromise in compromises.Where(x => x.Active && x.CompromiseDate > DateTime.MinValue))
            {
                AxTrace.TraceVerbose(string.Format("CompromiseTypeName: {0}, CompromiseDate: {1}", compromise.CompromiseTypeName, compromise.CompromiseDate));

                // The duration is positive for a future compromise and negative for one already
                // past.
                var duration = new TimeSpan(compromise.CompromiseDate.Ticks - DateTime.Now.Ticks);

                // With HoursNotifyCompromise = 24, a compromise 10 hours ahead gives 10 <= 24 and
                // is included, while one 30 hours ahead is left out. Past dates always pass.
                // Without a configured value, only compromises already due or past pass.
                bool passCondition = config.HoursNotifyCompromise != null
                                         ? duration.TotalHours <= config.HoursNotifyCompromise
                                         : duration.TotalHours <= 0;
                if (passCondition)
                {
                    var caseDetails = _notificationContext.CaseRepository.Get(new Guid(compromise.AoCaseId), true);
                    
                    // Entries are keyed by compromise id, and Add throws ArgumentException if the
                    // same id appears twice.
                    cases.Add(new Guid(compromise.Id), new NotificationInfo() { CaseDetails = caseDetails, Compromise = compromise, Configuration = config });

                    AxTrace.TraceVerbose(string.Format("  [included] caseDetails.AssessmentNumber: {0}, duration.TotalHours: {1}",
                                         caseDetails.AssessmentNumber, duration.TotalHours));
                }
            }

            AxTrace.TraceInformation("Finding cases...DONE");
            AxTrace.TraceExit();
            return cases;
        }

        public string GetSubject()
        {
            return "AlneTia – Notificación de compromiso acordado";
        }

        /// <summary>
        /// Replaces each #...# placeholder in the resource template. Compromise must be set, so
        /// this works for FindCases entries but not for data built without one. The date is written
        /// as day-abbreviated month-year and a 12-hour time with AM/PM, using the current culture.
        /// </summary>
        public string BuildEmailBody(NotificationInfo notificationInfo)
        {
            StringBuilder sb = new StringBuilder(Properties.Resources.EmailNotifcationForAppointments);
            sb.Replace("#Expediente#", notificationInfo.CaseDetails.AssessmentNumber);
            sb.Replace("#Valuación#", notificationInfo.CaseDetails.ValuationNumber);
            sb.Replace("#Aseguradora#", notificationInfo.CaseDetails.CompanyName);
            sb.Replace("#Fabricante#", notificationInfo.CaseDetails.Manufacturer);
            sb.Replace("#Modelo#", notificationInfo.CaseDetails.Model);
            sb.Replace("#Placa#", notificationInfo.CaseDetails.LicenseNumber);
            sb.Replace("#TipodeVenta#", notificationInfo.CaseDetails.SalesType);
            sb.Replace("#Descripción#", notificationInfo.Compromise.CompromiseTypeSelected);
            sb.Replace("#Fecha/Hora#", notificationInfo.Compromise.CompromiseDate.ToString("dd-MMM-yyyy/hh:mm tt"));
            return sb.ToString();
        }

        public void RegisterNotification(NotificationInfo notificationInfo)
        {
            // The compromise id string must parse as a Guid.
            _notificationContext.CompromiseRepository.RegisterNotification(new Guid(notificationInfo.Compromise.Id));
        }
    }
}
