/*
 * Turns one case, or a batch of due cases, into an SMTP email request, serializes the request to
 * XML and queues it through PushSubscriptor. The notification type picks one of three strategies,
 * all built in the constructor over the shared context. Each strategy supplies the recipients,
 * subject and body, and for batch runs it also finds the due cases and records that a notification
 * went out. SendNotification loads one case from the repositories and pushes it. ExecuteProcess
 * pushes each case the strategy finds and registers a case only after its push succeeds.
 */
using System;
using System.Collections.Generic;
using AlneTia.NotificationEngine.Strategies;
using PelveVo;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Entities;

namespace AlneTia.NotificationEngine
{
    public class ScheduledNotificator
    {
        private readonly NotificationContext _notificationContext;
        private readonly Dictionary<NotificationTypes, INotificatorStrategy> _strategies;

        public ScheduledNotificator(NotificationContext notificationContext)
        {
            _notificationContext = notificationContext;
            // The strategies are created once per notificator. A notification type missing from
            // this map makes the indexer throw KeyNotFoundException in both SendNotification and
            // ExecuteProcess.
            _strategies = new Dictionary<NotificationTypes, INotificatorStrategy>()
            {
                {NotificationTypes.Appointment,new AppointmentsNotificatorStrategy(_notificationContext)},
                {NotificationTypes.LocationInventory,new LocationNotificatorStrategy(_notificationContext)},
                {NotificationTypes.Status,new StatusNotificatorStrategy(_notificationContext)}
            };
        }

        public Guid SendNotification(NotificationTypes notificationType, Guid aoCaseId)
        {
            // A null body makes BuildRequestXml ask the strategy for the body.
            return SendNotification(notificationType, aoCaseId, null);
        }

        public Guid SendNotification(NotificationTypes notificationType, Guid aoCaseId, string emailBody)
        {
            var strategy = _strategies[notificationType];

            // This path fills the case, location, vehicle address and status translation only.
            // Compromise and Configuration stay null here, so any strategy member that reads them
            // sees null.
            var notificationInfo = new NotificationInfo()
            {
                CaseDetails = _notificationContext.CaseRepository.Get(aoCaseId, true),
                Location = _notificationContext.CaseLocationRepository.Get(aoCaseId, true),
                VehicleLocationInfo = _notificationContext.CaseLocationRepository.GetAddressLocation(aoCaseId),
                StatusTranslation = _notificationContext.CommonRepository.GetStatusTransLationByCaseId(aoCaseId)
            };

            return PushNotification(strategy, notificationInfo, emailBody);
        }

        private Guid PushNotification(INotificatorStrategy strategy, NotificationInfo notificationInfo, string emailBody)
        {
            var xml = BuildRequestXml(strategy, notificationInfo, emailBody);

            // CompanyId and WorkProviderId are parsed with new Guid, which throws FormatException
            // when the case holds a string that is not a GUID.
            PushSubscriptor.PushNotification pnotification = new PushSubscriptor.PushNotification
            {
                AssessmentNumber = notificationInfo.CaseDetails.AssessmentNumber,
                ClaimReferenceNumber = notificationInfo.CaseDetails.ValuationNumber,
                CompanyId = new Guid(notificationInfo.CaseDetails.CompanyId),
                WorkProviderId = new Guid(notificationInfo.CaseDetails.WorkProviderId),
                RequestXmlBody = xml,
                Wan = notificationInfo.CaseDetails.Wan,
                System = SystemEnum.AlneTia
            };

            // The Guid returned by Enqueve is passed back to the caller of SendNotification.
            return PushSubscriptor.Enqueve(pnotification);
        }

        private string BuildRequestXml(INotificatorStrategy strategy, NotificationInfo notificationInfo, string emailBody)
        {
            // A body supplied by the caller wins. Null or empty text falls back to the body the
            // strategy builds.
            if (string.IsNullOrEmpty(emailBody))
            {
                emailBody = strategy.BuildEmailBody(notificationInfo);
            }

            SmtpNotification smtpNotif = new SmtpNotification();
            foreach (SmtpAddress smtpAddr in strategy.BuildReceivers(notificationInfo))
            {
                smtpNotif.AddAssociated("ToAddressList", smtpAddr);
            }

            // An empty recipient list stops the request before a subject or body is set.
            // ExecuteProcess catches this ApplicationException and skips that case.
            if (smtpNotif.ToAddressList.Count == 0)
                throw new ApplicationException("The email address list is empty");


            smtpNotif.Subject = strategy.GetSubject();
            smtpNotif.Body = emailBody;

            return Serialize(smtpNotif);
        }

        private static string Serialize(SmtpNotification smtpNotif)
        {
            return XmlPersistence.SerialiseObjectToString(smtpNotif);
        }

        /// <summary>
        /// Reverses Serialize by casting the object that XmlPersistence returns to
        /// SmtpNotification.
        /// </summary>
        private static SmtpNotification Deserialize(string xml)
        {
            return (SmtpNotification)XmlPersistence.DeserialiseObjectFromString(xml, typeof(SmtpNotification));
        }

        public void ExecuteProcess(NotificationTypes notificationType, Guid companyId)
        {
            var strategy = _strategies[notificationType];
            // The result is keyed by an id, but only the values are used below.
            var cases = strategy.FindCases(companyId); ;
            foreach (var kv in cases)
            {
                // The body is built here and passed on, so BuildRequestXml uses it instead of
                // building it again unless it comes back empty.
                var emailBody = strategy.BuildEmailBody(kv.Value);

                //Send out notification
                try
                {
                    PushNotification(strategy, kv.Value, emailBody);
                }
                catch (ApplicationException)
                {
                    // Only ApplicationException is skipped, and the skipped case is not
                    // registered. Any other exception leaves the loop, and the remaining cases are
                    // neither pushed nor registered.
                    continue;
                }

                //Register notification
                RegisterNotification(strategy, kv.Value);
            }
        }

        /// <summary>
        /// The strategy decides how a sent notification is recorded.
        /// </summary>
        private void RegisterNotification(INotificatorStrategy strategy, NotificationInfo notificationInfo)
        {
            strategy.RegisterNotification(notificationInfo);
        }
    }
}
