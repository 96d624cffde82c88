using System;
using System.IO;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.DataServices;
using Garvidor.Enterprise.Entities;
using Garvidor.Tests.Persistence;
using Xunit;

namespace Garvidor.Tests.DataServices
{
    /// <summary>061: an image imported; 062: an assessment and a mail packaged for download
    /// and unpacked again.</summary>
    [Collection("Database")]
    public class DataServicesTests
    {
        public DataServicesTests()
        {
            ProgramConfiguration.Restore();
        }

        internal static T Unpack<T>(byte[] packaged) where T : EntityDocument, new()
        {
            MemoryStream ms = new MemoryStream();
            StreamWriter writer = new StreamWriter(ms);
            writer.Write((string)Compression.UncompressAndDeserialise(packaged));
            writer.Flush();
            ms.Seek(0, SeekOrigin.Begin);
            T document = new T();
            document.Load(new XmlPersistence(ms), ms);
            return document;
        }

        [Fact]
        public void AnAssessmentAndAMailArePackagedForDownloadAndUnpackedAsTheyWere()
        {
            string number = Guid.NewGuid().ToString("N").Substring(0, 12);
            AssessmentDocument document = new AssessmentDocument();
            Assessment assessment = (Assessment)document.Root;
            assessment.AssessmentNumber = number;
            assessment.Originator = "T0000001";
            assessment.State = AssessmentStateEnum.Entered;
            DamageEstimate estimate = (DamageEstimate)assessment.AddAssociated("DamageEstimate");
            estimate.EstimateDescription = "Front damage";

            MailDocument mail = new MailDocument();
            ((Assessment)mail.Root).AssessmentNumber = number;
            MailHeader header = (MailHeader)mail.Root.AddAssociated("MailHeader");
            header.MessageType = MailMessageTypeEnum.InterimAdvice;
            header.Status = MailStatusEnum.Completed;

            byte[] packagedAssessment, packagedMail;
            using (AEPersistence p = new AEPersistence())
            {
                Assert.True(p.Save(document));
                Assert.Equal(PackagerResult.OK, DataPackagerFactory.GetDataPackagerInstance(PackagerDataType.Assessment_XML)
                    .PackageForDownload(new OID(assessment.OBID), p, out packagedAssessment));
                Assert.Equal(PackagerResult.OK, DataPackagerFactory.GetDataPackagerInstance(PackagerDataType.Mail_XML)
                    .PackageForDownload(mail, p, out packagedMail));
            }

            Assessment back = (Assessment)Unpack<AssessmentDocument>(packagedAssessment).Root;
            Assert.Equal(assessment.OBID, back.OBID);
            Assert.Equal(number, back.AssessmentNumber);
            Assert.Equal(AssessmentStateEnum.Entered, back.State);
            Assert.Equal("Front damage", back.DamageEstimate.EstimateDescription);
            // the packager gives a downloaded assessment the defaults it lacks
            Assert.Equal(AuthorisationStatusEnum.Initial, back.Authorisation.AuthorisationStatus);

            Assessment mailBack = (Assessment)Unpack<MailDocument>(packagedMail).Root;
            Assert.Equal(number, mailBack.AssessmentNumber);
            Assert.Equal(MailMessageTypeEnum.InterimAdvice, mailBack.MailHeader.MessageType);
            Assert.Equal(MailStatusEnum.Completed, mailBack.MailHeader.Status);
        }
    
        [Fact]
        public void AnImageIsImportedAsANewImageHeaderWithItsContent()
        {
            byte[] image = { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 };
            object imageKey, stored;
            using (AEPersistence p = new AEPersistence())
            {
                Assert.Equal(DocumentSaverResult.Ok, DataImporterFactory.GetDataImporterInstance(ImporterDataType.Image)
                    .ImportData(null, p, new MemoryStream(image), DocumentSaverSources.Import, "Import", Guid.Empty, Guid.Empty, out imageKey, out stored));
                Assert.Equal(image, p.Find<ZendarexImageHeader>(new OID((Guid)imageKey), true).ZendarexImageContent.Image);
                // anything but a stream is refused
                Assert.Throws<ArgumentException>(() => DataImporterFactory.GetDataImporterInstance(ImporterDataType.Image)
                    .ImportData(null, p, image, DocumentSaverSources.Import, "Import", Guid.Empty, Guid.Empty, out imageKey, out stored));
            }
        }

        [Fact]
        public void AMailIsImportedAsANewBranchOfItsCase()
        {
            string number = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            AssessmentDocument document = new AssessmentDocument();
            Assessment assessment = (Assessment)document.Root;
            assessment.AssessmentNumber = number;
            assessment.Originator = "T0000001";
            Guid workProvider = Guid.NewGuid();
            Garvidor.Tests.LorbeRex.LorbeRexServiceTests.Sql("INSERT INTO workprovider (obid, code, description) VALUES (@p0, @p1, 'Insurer')", workProvider, new Random().Next(100000, 999999));
            MailDocument mail = new MailDocument();
            MailHeader header = (MailHeader)mail.Root.AddAssociated("MailHeader");
            object snapshot, stored;
            using (AEPersistence p = new AEPersistence())
            {
                assessment.WorkProvider = (WorkProvider)p.Find(new OID(workProvider), typeof(WorkProvider));
                Assert.True(p.Save(document));

                Assessment mailRoot = (Assessment)mail.Root;
                mailRoot.AssessmentNumber = number;
                mailRoot.Originator = "T0000001";
                mailRoot.WorkProvider = assessment.WorkProvider;
                header.MessageType = MailMessageTypeEnum.InterimAdvice;
                header.Status = MailStatusEnum.Received;
                Assert.Equal(DocumentSaverResult.Ok, DataImporterFactory.GetDataImporterInstance(ImporterDataType.Mail_XML)
                    .ImportData(null, p, mail, DocumentSaverSources.Import, "Import", Guid.Empty, Guid.Empty, out snapshot, out stored));

                // the mail is the case's next branch, and its snapshot a mail document's
                OID version = DocumentCommands.GetCompositeKeyForSnapshotId((Guid)snapshot, p);
                Assert.Equal(assessment.OBID, version.OBID);
                Assert.Equal(mail.BranchID, version.BranchID);
                Assert.Equal(mail.Root.OID.OBID, assessment.OBID);
            }
            Assert.Equal((int)DocumentTypeEnum.MailDocument, Convert.ToInt32(Garvidor.Tests.LorbeRex.LorbeRexServiceTests.Sql(
                "SELECT documenttype_fk FROM assessmentsnapshot WHERE vid = @p0", (Guid)snapshot)));
            Assert.Equal((int)MailMessageTypeEnum.InterimAdvice, Convert.ToInt32(Garvidor.Tests.LorbeRex.LorbeRexServiceTests.Sql(
                "SELECT messagetype_fk FROM h_mailheader WHERE obid = @p0 AND branchid = @p1", header.OBID, mail.BranchID)));
        }

        [Fact]
        public void AnAssessmentXmlIsImportedAsANewBranchOfItsCaseUnderTheSessionsLock()
        {
            object snapshot, stored;
            using (AEPersistence p = new AEPersistence())
            {
                AssessmentDocument saved = Garvidor.Tests.DocumentSaver.DocumentSaverTests.StoredAssessment(p);
                RepairerContact repairer = (RepairerContact)saved.Root.AddAssociated("POC", typeof(RepairerContact));
                repairer.ContactType = ContactTypeEnum.Repairer;
                repairer.CityCode = "BS1";
                Assert.True(p.Save(saved));
                // the user downloads the stored assessment, adds an estimate and imports it
                byte[] packaged;
                Assert.Equal(PackagerResult.OK, DataPackagerFactory.GetDataPackagerInstance(PackagerDataType.Assessment_XML)
                    .PackageForDownload(new OID(saved.Root.OBID), p, out packaged));
                AssessmentDocument document = Unpack<AssessmentDocument>(packaged);
                Assessment assessment = (Assessment)document.Root;
                Assert.Equal(DocumentLockStatus.LockAcquired, DocumentCommands.AcquireLock(assessment.OBID, p.SessionID, false, p));
                DamageEstimate estimate = (DamageEstimate)assessment.AddAssociated("DamageEstimate");
                estimate.EstimateDescription = "Rear damage";
                string xml = DataImporterHelpers.PackageDocument(document);

                Assert.Equal(DocumentSaverResult.Ok, DataImporterFactory.GetDataImporterInstance(ImporterDataType.Assessment_XML)
                    .ImportData(null, p, xml, DocumentSaverSources.BackOfficeInstruction, "Import", Guid.Empty, Guid.Empty, out snapshot, out stored));

                OID version = DocumentCommands.GetCompositeKeyForSnapshotId((Guid)snapshot, p);
                Assert.Equal(assessment.OBID, version.OBID);
                Assert.Equal(1, version.BranchID);
                Assert.Contains("Rear damage", (string)stored);
                // 062's download hands back the imported estimate and the repairer
                Assert.Equal(PackagerResult.OK, DataPackagerFactory.GetDataPackagerInstance(PackagerDataType.Assessment_XML)
                    .PackageForDownload(new OID(assessment.OBID), p, out packaged));
                Assessment back = (Assessment)Unpack<AssessmentDocument>(packaged).Root;
                Assert.Equal(estimate.OBID, back.DamageEstimate.OBID);
                Assert.Equal("Rear damage", back.DamageEstimate.EstimateDescription);
                Assert.Equal("BS1", ((RepairerContact)back.POC.FindEntity("ContactType", ContactTypeEnum.Repairer)).CityCode);
            }
        }
    }
}
