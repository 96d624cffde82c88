using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Entities;
using Garvidor.Tests.Persistence;
using ZendarexOrderService;
using Xunit;

namespace Garvidor.Tests.Business
{
    public class SalvageServiceTests
    {
        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Fact]
        public void SalvageService_AsksAvailabilityReservesAndCancelsTheAssessmentsParts()
        {
            string stockFile = Path.GetTempFileName();
            File.WriteAllText(stockFile, "P-100|Wing front left|80.50|7|North yard|12.5\nP-200|Bonnet|120|7|North yard|12.5\n");
            AssessmentDocument document = new AssessmentDocument();
            Assessment assessment = document.Root;
            assessment.AssessmentNumber = "S1";
            assessment.Originator = "T0000001";
            DamageEstimate estimate = (DamageEstimate)assessment.AddAssociated("DamageEstimate");
            Calculation calculation = (Calculation)estimate.AddAssociated("Calculation");
            ValidPart wing = new ValidPart();
            wing.PartNumber = "P-100";
            wing.GuideNumber = 10;
            calculation.Part.Add(wing);
            try
            {
                using (SalvageServer server = new SalvageServer(FreePort(), stockFile, "SALV", "user", "secret"))
                using (OraclePersistence persistence = new OraclePersistenceWrapper(OraclePersistenceTests.ConnectionString, "DSL_NET"))
                {
                    string url = server.BaseUrl + "ZendarexOrderService.asmx";
                    SalvageService service = new SalvageService(url, "SALV", "user", "secret");

                    var available = service.Availability(persistence, document);
                    Assert.Equal(0, available.ErrorCode);
                    Guid transaction = SEGSalvagePart.GetTransactionId(available.MessageEnvelope);
                    SEGSalvagePart offered = Assert.Single(SEGSalvagePart.FromSEGXml(available.MessageEnvelope, IndicatorStatus.Available));
                    Assert.Equal("P-100", offered.PartNumber);
                    Assert.Equal(80.50m, (decimal)offered.Amount);

                    Repair repair = (Repair)estimate.AddAssociated("Repair");
                    SalvagePart ordered = new SalvagePart();
                    offered.ToSalvagePart(ordered);
                    ordered.ReplacementType = PartTypeEnum.ZendarexSalvage;
                    ordered.SalvPartProcStatusEnum = SalvagePartProcessStatusEnum.Reserved;
                    ordered.ZendarexSalvageId = transaction;
                    ordered.DeleteNoteSent = false;
                    repair.SalvagePart.Add(ordered);
                    estimate.SalvagePart.Add(ordered);

                    var reserved = service.Reserve(persistence, document);
                    Assert.Equal(offered.PartId, Assert.Single(SEGSalvagePart.FromSEGXml(reserved.MessageEnvelope, IndicatorStatus.Hold_Requested)).PartId);
                    Assert.Empty(SEGSalvagePart.FromSEGXml(new SalvageService(url, "SALV", "user", "secret").Availability(persistence, document).MessageEnvelope));
                    Assert.Single(SEGSalvagePart.FromSEGXml(service.Reserve(persistence, document).MessageEnvelope, IndicatorStatus.No_Longer_Available));

                    var cancelled = service.Cancel(persistence, document);
                    Assert.Equal(offered.PartId, Assert.Single(SEGSalvagePart.FromSEGXml(cancelled.MessageEnvelope, IndicatorStatus.Cancelled)).PartId);

                    Assert.Equal(1, new SalvageService(url, "SALV", "user", "wrong").Availability(persistence, document).ErrorCode);
                }
            }
            finally
            {
                File.Delete(stockFile);
            }
        }

        [Fact]
        public void CreateReservationMsgEnvelope_APartReservedOnTwoRepairsIsOrderedOnce()
        {
            AssessmentDocument document = new AssessmentDocument();
            document.Root.AssessmentNumber = "S1";
            DamageEstimate estimate = (DamageEstimate)document.Root.AddAssociated("DamageEstimate");
            Calculation calculation = (Calculation)estimate.AddAssociated("Calculation");
            ValidPart wing = new ValidPart();
            wing.PartNumber = "P-100";
            wing.GuideNumber = 10;
            calculation.Part.Add(wing);
            // the source system sends the same reserved salvage part on two repairs
            Guid partId = Guid.NewGuid();
            for (int i = 0; i < 2; i++)
            {
                SalvagePart ordered = new SalvagePart();
                ordered.PartNumber = "P-100";
                ordered.PartId = partId;
                ordered.Amount = (Currency)80.5;
                ordered.ReplacementType = PartTypeEnum.ZendarexSalvage;
                ordered.SalvPartProcStatusEnum = SalvagePartProcessStatusEnum.Reserved;
                ((Repair)estimate.AddAssociated("Repair")).SalvagePart.Add(ordered);
            }

            using (OraclePersistence persistence = new OraclePersistenceWrapper(OraclePersistenceTests.ConnectionString, "DSL_NET"))
            {
                XmlDocument envelope = new XmlDocument();
                envelope.LoadXml(SEGMsgEnvelopeHelper.CreateReservationMsgEnvelope(persistence, document));
                Assert.Equal(partId.ToString(), envelope.SelectSingleNode("Assessment/DamageEstimate/CalculationList/Calculation/PartList/Part/PartId").InnerText);
            }
        }
    }
}
