/*
 * Declares one notification kind's steps: find a company's cases keyed by Guid, build the
 * receivers, subject and body for each, then record that it was notified.
 */
using System;
using System.Collections.Generic;
using Garvidor.Enterprise.Entities;

namespace AlneTia.NotificationEngine.Strategies
{
    internal interface INotificatorStrategy
    {
        SmtpAddress[] BuildReceivers(NotificationInfo notificationInfo);
        Dictionary<Guid, NotificationInfo> FindCases(Guid companyId);
        string GetSubject();
        string BuildEmailBody(NotificationInfo notificationInfo);
        void RegisterNotification(NotificationInfo notificationInfo);
    }
}
