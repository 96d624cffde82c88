using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Mappers;
using Xunit;

namespace Garvidor.Tests.Mappers
{
    /// <summary>068 LookupMapWS: entity enum values to web-service codes and back.</summary>
    public class LookupMapWSTests
    {
        [Fact]
        public void Codes_MapBothWays_UnknownCodesFallBackOrAreRefused()
        {
            RepairMethodEnum method = RepairMethodEnum.Uninitialised;
            string code = "LE";
            LookupMapWS.RepairMethod(ref method, ref code, true);
            Assert.Equal(RepairMethodEnum.NewPartPaint_LE, method);
            method = RepairMethodEnum.Check_PO;
            LookupMapWS.RepairMethod(ref method, ref code, false);
            Assert.Equal("PO", code);

            ContactTypeEnum contact = ContactTypeEnum.Uninitialised;
            string address = "AD28";
            LookupMapWS.ContactType(ref contact, ref address, true);
            Assert.Equal(ContactTypeEnum.Broker, contact);
            contact = ContactTypeEnum.UserDriver;
            LookupMapWS.ContactType(ref contact, ref address, false);
            Assert.Equal("AD32", address);

            // a code the map lacks takes the map's default, or is refused where the map has none
            AuthorisationStatusEnum status = AuthorisationStatusEnum.Open;
            int statusCode = 999;
            LookupMapWS.AuthorisationStatus(ref status, ref statusCode, true);
            Assert.Equal(AuthorisationStatusEnum.Uninitialised, status);
            ImpactAreaEnum area = ImpactAreaEnum.Uninitialised;
            char areaCode = 'Z';
            Assert.Throws<XRecordMapperException>(() => LookupMapWS.DamageArea(ref area, ref areaCode, true));
        }
    }
}
