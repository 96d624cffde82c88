using System;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using PelveVo;
using Xunit;

namespace Garvidor.Tests.Notifications
{
    /// <summary>003 PelveVo: queueing a push notification.</summary>
    [Collection("Database")]
    public class PushSubscriptorTests
    {
        [Fact]
        public void Enqueve_QueuesAPendingAGTPushRowForAConfiguredSystemOnly()
        {
            Guid company = Guid.NewGuid();
            PushSubscriptor.PushNotification notification = new PushSubscriptor.PushNotification
            {
                WorkProviderId = Guid.NewGuid(),
                CompanyId = company,
                AssessmentNumber = "A0000001",
                ClaimReferenceNumber = "CLAIM-1",
                RequestXmlBody = "<SmtpNotification/>",
                Wan = "WAN1",
                System = SystemEnum.ZendarexPad
            };

            using (AEPersistence persistence = new AEPersistence())
            {
                Guid obid = PushSubscriptor.Enqueve(notification, persistence);

                object[] row = persistence.ExecuteQuery("select assessmentnumber, pushstatus from agtpsh where obid = :inObid",
                    new[] { "inObid" }, new object[] { obid.ToByteArray() }).Rows[0].ItemArray;
                Assert.Equal("A0000001", row[0]);
                Assert.Equal((int)AGTPushStatusEnum.Pending, Convert.ToInt32(row[1]));
            }

            notification.System = SystemEnum.ZendarexEnterprise;
            Assert.Throws<NotImplementedException>(() => PushSubscriptor.Enqueve(notification, new AEPersistence()));
        }
    }
}
