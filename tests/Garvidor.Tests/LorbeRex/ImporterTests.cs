using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.MessageQueue;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.LorbeRex;
using Garvidor.Tests.Persistence;
using Garvidor.Tests.UserServicesJobs;
using Xunit;

namespace Garvidor.Tests.LorbeRex
{
    /// <summary>042's importers, each picked by the batch-import task for its message type: a garage company with a user
    /// on a terminal, the bridge's session for that terminal and the company's back-office export queue.</summary>
    [Collection("Database")]
    public class ImporterTests
    {
        private readonly string m_terminal = "T" + Guid.NewGuid().ToString("N").Substring(0, 7).ToUpper();
        private readonly string m_companyCode = "C" + Guid.NewGuid().ToString("N").Substring(0, 7).ToUpper();
        private readonly string m_login = "bm" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string m_exportQueue = "BOEXP" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        private readonly int m_workProviderCode = new Random().Next(1000, 99999);
        private readonly Guid m_session;
        private readonly Guid m_company;
        private readonly Guid m_user;

        public ImporterTests()
        {
            ProgramConfiguration.Restore();
            Environment.SetEnvironmentVariable("WMQ_ROOT", Path.Combine(Path.GetTempPath(), "wmq-" + Guid.NewGuid().ToString("N")));
            m_company = UserServicesTests.NewCompanyWithUser(m_companyCode, m_login, AeeBusRoleTypeEnum.BusinessManager, out m_user);
            // the company's terminal, its numbering and its back-office export queue
            Guid terminal = Guid.NewGuid(), master = Guid.NewGuid();
            LorbeRexServiceTests.Sql("INSERT INTO terminalid (obid, isactive, aeebusrole_fk, masterterminalid_fk) VALUES (@p0, 1, @p1, @p2)", terminal, m_company, master);
            LorbeRexServiceTests.Sql("INSERT INTO masterlist_terminalid (obid, terminalid) VALUES (@p0, @p1)", master, m_terminal);
            LorbeRexServiceTests.Sql("UPDATE aeebusrole SET terminalid_fk = @p0 WHERE obid = @p1", terminal, m_company);
            LorbeRexServiceTests.Sql("INSERT INTO assessmentnumbering VALUES (@p0, @p1, 1)", m_company, m_terminal);
            LorbeRexServiceTests.Sql("INSERT INTO workprovider (obid, code, description) VALUES (@p0, @p1, 'Insurer')", Guid.NewGuid(), m_workProviderCode);
            LorbeRexServiceTests.Sql("INSERT INTO backofficequeue (obid, company_fk, queuetype, connection, channelname, queuemanager, queuename, messageid) " +
                "VALUES (@p0, @p1, @p2, 'localhost(1414)', 'SVRCONN', 'QM1', @p3, 0)", Guid.NewGuid(), m_company, (int)MessageQueueTypeEnum.EXPORT, m_exportQueue);
            // the bridge's session for the terminal, as the queue-receive task opens it
            using (AEPersistence persistence = new AEPersistence())
                m_session = DataRepository.GetSessionIdForTerminalId(m_terminal, persistence);
        }

        private string Message(string type, string reference, string body)
        {
            return "<MsgData><Header><MsgTypeIdentifier>" + type + "</MsgTypeIdentifier><MsgSequence>1</MsgSequence><Reference>" + reference +
                "</Reference></Header><Body>" + body + "</Body></MsgData>";
        }

        /// <summary>The message in a loaded DREP batch of the bridge's session, imported by the batch-import task;
        /// returns the data row's status and details.</summary>
        private Tuple<int, string, object> Import(string message)
        {
            Guid batch = Guid.NewGuid(), data = Guid.NewGuid();
            LorbeRexServiceTests.Sql("UPDATE drep_import_batch SET importstart = localtimestamp WHERE importstart IS NULL");
            LorbeRexServiceTests.Sql("INSERT INTO drep_import_batch (obid, dataimportstatus_fk, terminalid, session_fk, hubconnectionend) " +
                "VALUES (@p0, 2, @p1, @p2, localtimestamp)", batch, m_terminal, m_session);
            LorbeRexServiceTests.Sql("INSERT INTO drep_import_data (obid, batch_fk, sequencenumber, drep_status_fk, hub_datatype, data) " +
                "VALUES (@p0, @p1, 1, 0, 'Instruction', @p2)", data, batch, Encoding.Unicode.GetBytes(message));
            new DataImporterThread().DoWorkUnit();
            return Tuple.Create(Convert.ToInt32(LorbeRexServiceTests.Sql("SELECT drep_status_fk FROM drep_import_data WHERE obid = @p0", data)),
                (string)LorbeRexServiceTests.Sql("SELECT details FROM drep_import_data WHERE obid = @p0", data),
                LorbeRexServiceTests.Sql("SELECT storeddatakey FROM drep_import_data WHERE obid = @p0", data));
        }

        private MQMailItem Confirmation()
        {
            MQConnection connection = new MQConnection(MQConnection.BuildConnectionStringFromParts("QM1", "localhost(1414)", "SVRCONN"));
            MQMailItem item = connection.OpenQueue(m_exportQueue, MQQueueAccess.ReadOnly, typeof(MQMailItem)).Cast<MQMailItem>().Single();
            item.LoadMessage();
            return item;
        }

        [Fact]
        public void InstructionMail_CreatesACaseNumberedForTheTerminal_SendsItOn_AndConfirmsIt()
        {
            Tuple<int, string, object> result = Import(Message("MSGTYPE_MAIL", "IM1",
                "<Assessment><WorkProvider><Code>" + m_workProviderCode + "</Code></WorkProvider>" +
                "<Claim><ClaimReferenceNumber>CL-1</ClaimReferenceNumber></Claim><Vehicle><Registration>AB12CDE</Registration></Vehicle>" +
                "<MailHeader><MessageType>requestForAssignment</MessageType></MailHeader></Assessment>"));

            Assert.True(result.Item1 == 2, result.Item2);
            // the case: the terminal's next number, its originator the terminal, its summary keeping the message's reference
            Guid snapshot = new Guid((byte[])result.Item3);
            object caseId = LorbeRexServiceTests.Sql("SELECT documentid FROM assessmentsnapshot WHERE vid = @p0", snapshot);
            Assert.Equal("IM1", LorbeRexServiceTests.Sql("SELECT boireference FROM assessmentsummary WHERE assessment_fk = @p0 AND assessmentnumber = '00000001' AND originator = @p1",
                caseId, m_terminal));
            Assert.Equal(2, Convert.ToInt32(LorbeRexServiceTests.Sql("SELECT nextnumber FROM assessmentnumbering WHERE aeebusrole_fk = @p0", m_company)));
            // sent on to the terminal the importer adds as its destination, and confirmed with the new number
            Assert.Equal(m_terminal, LorbeRexServiceTests.Sql("SELECT r.recipient FROM drep_send s JOIN drep_send_recipients r ON r.drep_send_fk = s.obid " +
                "WHERE s.datakey = @p0 AND s.sender_session_fk = @p1", snapshot, m_session));
            string confirmation = Confirmation().Message;
            Assert.Contains("<AssessmentNumber>00000001</AssessmentNumber><Originator>" + m_terminal + "</Originator>", confirmation);
            Assert.Contains("<Reference>IM1</Reference><InstrResultCode>0</InstrResultCode><InstrResultMessage>OK</InstrResultMessage>", confirmation);
        }

        [Fact]
        public void InstructionMail_OnAServerWithACommaDecimalCulture_KeepsTheMessagesNumbers()
        {
            string claim = "CL" + Guid.NewGuid().ToString("N").Substring(0, 8);
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Tuple<int, string, object> result;
            try
            {
                result = Import(Message("MSGTYPE_MAIL", "IM3", "<Assessment><WorkProvider><Code>" + m_workProviderCode + "</Code></WorkProvider>" +
                    "<Claim><ClaimReferenceNumber>" + claim + "</ClaimReferenceNumber><DeducInPcnt>12.5</DeducInPcnt></Claim>" +
                    "<MailHeader><MessageType>requestForAssignment</MessageType></MailHeader></Assessment>"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            Assert.True(result.Item1 == 2, result.Item2);
            Assert.Equal(12.5, LorbeRexServiceTests.Sql("SELECT deducinpcnt FROM h_claim WHERE claimreferencenumber = @p0 AND dvs = 'infinity'", claim));
        }

        [Fact]
        public void InstructionMail_ToATerminalWithAnMUShortcut_IsAssignedToItsUserInsteadOfSentOn()
        {
            LorbeRexServiceTests.Sql("INSERT INTO muashortcut VALUES (@p0, @p1, @p2)", Guid.NewGuid(), m_terminal, m_user);
            Tuple<int, string, object> result = Import(Message("MSGTYPE_MAIL", "IM2",
                "<Assessment><WorkProvider><Code>" + m_workProviderCode + "</Code></WorkProvider><Claim><ClaimReferenceNumber>CL-2</ClaimReferenceNumber></Claim>" +
                "<MailHeader><MessageType>requestForAssignment</MessageType></MailHeader></Assessment>"));

            Assert.True(result.Item1 == 2, result.Item2);
            Guid snapshot = new Guid((byte[])result.Item3);
            Assert.Equal(m_user, new Guid((byte[])LorbeRexServiceTests.Sql("SELECT s.assignedto_fk FROM assessmentsnapshot n JOIN assessmentsummary s " +
                "ON s.assessment_fk = n.documentid WHERE n.vid = @p0", snapshot)));
            Assert.Equal((int)AeeEventTypeEnum.Assigned, Convert.ToInt32(LorbeRexServiceTests.Sql("SELECT aeeeventtype_fk FROM aeeeventlog WHERE snapshotid = @p0", snapshot)));
            Assert.Equal(0L, LorbeRexServiceTests.Sql("SELECT count(*) FROM drep_send WHERE datakey = @p0", snapshot));
            Assert.Contains("<InstrResultCode>0</InstrResultCode>", Confirmation().Message);
        }

        [Fact]
        public void InstructionMailExt_WithoutAnAssessmentNumber_IsRefusedAndTheRefusalConfirmed()
        {
            string reference = "REF" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Tuple<int, string, object> result = Import(Message("MSGTYPE_MAIL_EXT", reference,
                "<Assessment><WorkProvider><Code>" + m_workProviderCode + "</Code></WorkProvider><NetworkOrigin><FromLocation>X</FromLocation></NetworkOrigin>" +
                "<MailHeader><MessageType>requestForAssignment</MessageType></MailHeader></Assessment>"));
            Assert.Equal(3, result.Item1);
            Assert.Equal("Invalid Assessment Number (null) supplied.", result.Item2);
            // the refusal goes back on the company's export queue, from the terminal of the bridge's session
            string confirmation = Confirmation().Message;
            Assert.Contains("<MsgTypeIdentifier>MSGTYPE_CONF</MsgTypeIdentifier>", confirmation);
            Assert.Contains("<Originator>" + m_terminal + "</Originator>", confirmation);
            Assert.Contains("<Reference>" + reference + "</Reference><InstrResultCode>4353</InstrResultCode>", confirmation);
        }
    
        /// <summary>The company's internal user, under whom a salvage confirmation opens its data service session.</summary>
        private void DataServicesUser()
        {
            LorbeRexServiceTests.Sql("INSERT INTO aeebusrole (obid, aeebusroletype_fk, aeebusrolestatus_fk, description, login_name, email, incorrectlogincount, passwordexpiry, company_fk) " +
                "VALUES (@p0, @p1, 0, 'Data services', @p2, '', 0, @p3, @p4)", Guid.NewGuid(), (int)AeeBusRoleTypeEnum.InternalUser, "ds" + m_login, DateTime.Now.AddDays(30), m_company);
        }

        private string SalvageConfirmation(string body)
        {
            return "<MsgData><Header><MsgTypeIdentifier>MSGTYPE_SALVAGE_CONF</MsgTypeIdentifier><Originator>" + m_terminal +
                "</Originator></Header><Body>" + body + "</Body></MsgData>";
        }

        [Fact]
        public void SalvageConfirmation_OfAnUnknownTransaction_IsRefusedUnderTheCompanysDataServiceSession()
        {
            Guid transaction = Guid.NewGuid();
            DataServicesUser();
            string message = SalvageConfirmation("<SalvageParts><TransactionId>" + transaction + "</TransactionId></SalvageParts>");

            object started = LorbeRexServiceTests.Sql("SELECT localtimestamp");
            Tuple<int, string, object> result = Import(message);

            Assert.Equal(1L, LorbeRexServiceTests.Sql("SELECT count(*) FROM aeeactivesession WHERE system_fk = @p0 AND datecreated >= @p1", (int)SystemEnum.ABSServer, started));
            Assert.Equal(3, result.Item1);
            Assert.Equal("No Assessment record found with a salvage part with audasalvage id (SEG Transaction Id) of " + transaction + ".", result.Item2);
        }
    
        [Fact]
        public void SalvageConfirmation_ReservesTheAcceptedPartOfItsCase_AndPutsTheCaseInReservation()
        {
            Guid transaction = Guid.NewGuid(), partId = Guid.NewGuid();
            DataServicesUser();
            AssessmentDocument document = new AssessmentDocument();
            Assessment assessment = (Assessment)document.Root;
            assessment.AssessmentNumber = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            assessment.Originator = m_terminal;
            assessment.CreationDate = assessment.LastUpdatedDate = DateTime.Now;
            ((Claim)assessment.AddAssociated("Claim")).ClaimReferenceNumber = "CL-S";
            Salvage salvage = (Salvage)assessment.AddAssociated("Vehicle").AddAssociated("Salvage");
            salvage.SalvageProcessStatusEnum = SalvageProcessStatusEnum.Requested;
            Repair repair = (Repair)assessment.AddAssociated("DamageEstimate").AddAssociated("Repair");
            SalvagePart part = (SalvagePart)repair.AddAssociated("SalvagePart");
            part.ZendarexSalvageId = transaction;
            part.PartId = partId;
            part.ReplacementType = PartTypeEnum.SalvagePart;
            part.Amount = new Garvidor.Common.BaseEntities.Currency(80);
            using (AEPersistence persistence = new AEPersistence())
            {
                assessment.WorkProvider = (WorkProvider)persistence.Search("Code = :Code", null, typeof(WorkProvider), new[] { "Code" }, new object[] { m_workProviderCode }, 1)[0];
                Assert.True(persistence.Save(document));
                salvage.PersistenceHelper.RestoreState(Entity.EntityState.New); // a composition, which the document's save does not walk
                persistence.SaveEntity(salvage);
            }
            // the part's key to its repair, by which its repair's parts are found and loaded (the save writes none: both sides declare None)
            LorbeRexServiceTests.Sql("UPDATE h_salvagepart SET repair_fk = @p0 WHERE obid = @p1", repair.OBID, part.OBID);
            Guid snapshot = Guid.NewGuid();
            LorbeRexServiceTests.Sql("INSERT INTO assessmentsnapshot (vid, documentid, branchid, documenttype_fk, criticalchanges, parked, dvc, dvs) " +
                "VALUES (@p0, @p1, @p2, 1, 0, 0, now(), '9999-12-31')", snapshot, assessment.OBID, document.BranchID);
            SEGSalvagePart accepted = new SEGSalvagePart();
            accepted.PartId = partId;
            accepted.Status = (int)SalvagePartConfirmationStatus.Accepted;
            accepted.Indicator = "Accepted"; // the SEG XML carries the status on its indicator
            EntityList<SEGSalvagePart> parts = new EntityList<SEGSalvagePart>(0);
            parts.Add(accepted);

            Tuple<int, string, object> result = Import(SalvageConfirmation(SEGSalvagePart.ToSEGXml(parts, transaction)));

            Assert.True(result.Item1 == 2, result.Item2);
            Assert.Equal((int)SalvagePartConfirmationStatus.Accepted * 10 + (int)SalvagePartProcessStatusEnum.Reserved, LorbeRexServiceTests.Sql(
                "SELECT confirmationstatus * 10 + salvpartprocstatusenum_fk FROM h_salvagepart WHERE zendarexsalvageid = @p0 AND dvs = 'infinity'", transaction));
            Assert.Equal((int)SalvageProcessStatusEnum.InReservation, LorbeRexServiceTests.Sql("SELECT salvageprocessstatusenum_fk FROM h_salvage WHERE obid = @p0 AND dvs = 'infinity'", salvage.OBID));
            Assert.Equal((int)AeeEventTypeEnum.SalvageReservation, Convert.ToInt32(LorbeRexServiceTests.Sql("SELECT aeeeventtype_fk FROM aeeeventlog WHERE snapshotid = @p0", snapshot)));
            // the receipt is ticketed against the case
            Assert.Equal("SlvgPrtsConfirmReq", LorbeRexServiceTests.Sql("SELECT t.action FROM ticket t JOIN ticketdatadetail d ON d.ticket_fk = t.obid WHERE d.assessmentnumber = @p0", assessment.AssessmentNumber));
        }

        [Fact]
        public void SalvageConfirmation_FailingPartway_SavesNoneOfItsChanges()
        {
            Guid transaction = Guid.NewGuid(), partId = Guid.NewGuid();
            DataServicesUser();
            // a case with a salvage part but no vehicle salvage: the import fails after saving the part
            AssessmentDocument document = new AssessmentDocument();
            Assessment assessment = (Assessment)document.Root;
            assessment.AssessmentNumber = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            assessment.Originator = m_terminal;
            assessment.CreationDate = assessment.LastUpdatedDate = DateTime.Now;
            Repair repair = (Repair)assessment.AddAssociated("DamageEstimate").AddAssociated("Repair");
            SalvagePart part = (SalvagePart)repair.AddAssociated("SalvagePart");
            part.ZendarexSalvageId = transaction;
            part.PartId = partId;
            part.ReplacementType = PartTypeEnum.SalvagePart;
            using (AEPersistence persistence = new AEPersistence())
            {
                assessment.WorkProvider = (WorkProvider)persistence.Search("Code = :Code", null, typeof(WorkProvider), new[] { "Code" }, new object[] { m_workProviderCode }, 1)[0];
                Assert.True(persistence.Save(document));
            }
            LorbeRexServiceTests.Sql("UPDATE h_salvagepart SET repair_fk = @p0 WHERE obid = @p1", repair.OBID, part.OBID);
            LorbeRexServiceTests.Sql("INSERT INTO assessmentsnapshot (vid, documentid, branchid, documenttype_fk, criticalchanges, parked, dvc, dvs) " +
                "VALUES (@p0, @p1, @p2, 1, 0, 0, now(), '9999-12-31')", Guid.NewGuid(), assessment.OBID, document.BranchID);
            SEGSalvagePart accepted = new SEGSalvagePart();
            accepted.PartId = partId;
            accepted.Status = (int)SalvagePartConfirmationStatus.Accepted;
            accepted.Indicator = "Accepted";
            EntityList<SEGSalvagePart> parts = new EntityList<SEGSalvagePart>(0);
            parts.Add(accepted);

            Tuple<int, string, object> result = Import(SalvageConfirmation(SEGSalvagePart.ToSEGXml(parts, transaction)));

            Assert.Equal(3, result.Item1);
            Assert.Equal(0L, LorbeRexServiceTests.Sql("SELECT count(*) FROM h_salvagepart WHERE zendarexsalvageid = @p0 AND confirmationstatus IS NOT NULL", transaction));
        }

        [Fact]
        public void SAXIFAssessment_WithoutAClaimReference_IsRefusedAndTheRefusalConfirmed()
        {
            Tuple<int, string, object> result = Import(Message("MSGTYPE_MAIL_SAXIF", "SX1",
                "<Assessment><WorkProvider><Code>" + m_workProviderCode + "</Code></WorkProvider><Claim><OtherReference>7</OtherReference></Claim></Assessment>"));
            Assert.Equal(3, result.Item1);
            Assert.Equal("Invalid Claim Reference Number (null) supplied.", result.Item2);
            Assert.Contains("<Reference>SX1</Reference><InstrResultCode>4353</InstrResultCode>", Confirmation().Message);
        }

        [Fact]
        public void AdminMail_WithoutANetworkDestination_IsRefusedAndTheRefusalConfirmed()
        {
            Tuple<int, string, object> result = Import(Message("MSGTYPE_MAIL_ADMIN", "AD1",
                "<Assessment><WorkProvider><Code>" + m_workProviderCode + "</Code></WorkProvider><NetworkOrigin><FromLocation>X</FromLocation></NetworkOrigin>" +
                "<MailHeader><MessageType>adminMailMessage</MessageType></MailHeader></Assessment>"));
            Assert.Equal(3, result.Item1);
            Assert.Contains("Mandatory node NetworkDestination missing.", result.Item2);
            string confirmation = Confirmation().Message;
            Assert.Contains("<AssessmentNumber>N/A</AssessmentNumber><Originator>" + m_terminal + "</Originator>", confirmation);
            Assert.Contains("<InstrResultCode>4865</InstrResultCode>", confirmation);
        }

        [Fact]
        public void SupplementaryApprovalMail_OfAnotherMailType_IsRefusedAndTheRefusalConfirmed()
        {
            Tuple<int, string, object> result = Import(Message("MSGTYPE_MAIL_SUPPLEMENTARY_APPROVAL", "SA1",
                "<Assessment><WorkProvider><Code>" + m_workProviderCode + "</Code></WorkProvider><NetworkOrigin><FromLocation>X</FromLocation></NetworkOrigin>" +
                "<MailHeader><MessageType>InterimAdvice</MessageType></MailHeader></Assessment>"));
            Assert.Equal(3, result.Item1);
            Assert.Contains("Invalid MessageType specified", result.Item2);
            string confirmation = Confirmation().Message;
            Assert.Contains("<AssessmentNumber>N/A</AssessmentNumber>", confirmation);
            Assert.Contains("<InstrResultCode>4353</InstrResultCode>", confirmation);
        }

        /// <summary>A case stored under the company's terminal, as a mail arriving for it finds it.</summary>
        private Assessment StoredCase(string number)
        {
            AssessmentDocument document = new AssessmentDocument();
            Assessment assessment = (Assessment)document.Root;
            assessment.AssessmentNumber = number;
            assessment.Originator = m_terminal;
            using (AEPersistence persistence = new AEPersistence())
            {
                assessment.WorkProvider = (WorkProvider)persistence.Search("Code = :Code", null, typeof(WorkProvider), new[] { "Code" }, new object[] { m_workProviderCode }, 1)[0];
                Assert.True(persistence.Save(document));
            }
            return assessment;
        }

        private string MailBody(string number, string messageType, string more)
        {
            return "<Assessment><AssessmentNumber>" + number + "</AssessmentNumber><Originator>" + m_terminal + "</Originator>" +
                "<WorkProvider><Code>" + m_workProviderCode + "</Code></WorkProvider><NetworkOrigin><FromLocation>X</FromLocation></NetworkOrigin>" +
                "<NetworkDestinationList><NetworkDestination><ToLocation>" + m_terminal + "</ToLocation></NetworkDestination></NetworkDestinationList>" +
                more + "<MailHeader><MessageType>" + messageType + "</MessageType></MailHeader></Assessment>";
        }

        /// <summary>The import completed: its snapshot is of the case, the mail is sent on to the terminal it names and confirmed;
        /// returns the confirmation.</summary>
        private string AssertAttachedSentAndConfirmed(Tuple<int, string, object> result, Assessment stored)
        {
            Assert.True(result.Item1 == 2, result.Item2);
            Guid snapshot = new Guid((byte[])result.Item3);
            Assert.Equal(stored.OBID, new Guid((byte[])LorbeRexServiceTests.Sql("SELECT documentid FROM assessmentsnapshot WHERE vid = @p0", snapshot)));
            Assert.Equal(m_terminal, LorbeRexServiceTests.Sql("SELECT r.recipient FROM drep_send s JOIN drep_send_recipients r ON r.drep_send_fk = s.obid " +
                "WHERE s.datakey = @p0 AND s.sender_session_fk = @p1", snapshot, m_session));
            string confirmation = Confirmation().Message;
            Assert.Contains("<InstrResultCode>0</InstrResultCode><InstrResultMessage>OK</InstrResultMessage>", confirmation);
            return confirmation;
        }

        [Fact]
        public void InterimAdvice_IsAttachedToItsCase_SentOnToItsDestination_AndConfirmed()
        {
            Assessment stored = StoredCase(Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper());
            string confirmation = AssertAttachedSentAndConfirmed(Import(Message("MSGTYPE_MAIL_INTADV", "IA1", MailBody(stored.AssessmentNumber, "Instruction",
                "<Claim><ClaimReferenceNumber>CL-9</ClaimReferenceNumber></Claim>"))), stored);
            Assert.Contains("<AssessmentNumber>" + stored.AssessmentNumber + "</AssessmentNumber><Originator>" + m_terminal + "</Originator>", confirmation);
        }

        [Fact]
        public void InstructionMailExt_ForAKnownCase_IsAttached_ItsReferenceKept_SentOnAndConfirmed()
        {
            Assessment stored = StoredCase(Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper());
            string confirmation = AssertAttachedSentAndConfirmed(Import(Message("MSGTYPE_MAIL_EXT", "EXT1", MailBody(stored.AssessmentNumber, "requestForAssignment", ""))), stored);
            Assert.Contains("<AssessmentNumber>" + stored.AssessmentNumber + "</AssessmentNumber><Originator>" + m_terminal + "</Originator>", confirmation);
            Assert.Equal("EXT1", LorbeRexServiceTests.Sql("SELECT boireference FROM assessmentsummary WHERE assessment_fk = @p0", stored.OBID));
        }

        [Fact]
        public void SupplementaryApprovalMail_ForAKnownCase_IsAttached_SentOnAndConfirmed()
        {
            Assessment stored = StoredCase(Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper());
            AssertAttachedSentAndConfirmed(Import(Message("MSGTYPE_MAIL_SUPPLEMENTARY_APPROVAL", "SA2", MailBody(stored.AssessmentNumber, "sfrd", ""))), stored);
        }

        [Fact]
        public void SAXIFAssessment_ForTheSendersCaseWithItsClaimReference_UpdatesTheCase_AndIsConfirmed()
        {
            string claim = "CL" + Guid.NewGuid().ToString("N").Substring(0, 8);
            AssessmentDocument document = new AssessmentDocument();
            Assessment assessment = (Assessment)document.Root;
            assessment.AssessmentNumber = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            assessment.Originator = m_terminal;
            Claim stored = (Claim)assessment.AddAssociated("Claim");
            stored.ClaimReferenceNumber = claim;
            stored.OtherReference = "7";
            using (AEPersistence persistence = new AEPersistence())
            {
                assessment.WorkProvider = (WorkProvider)persistence.Search("Code = :Code", null, typeof(WorkProvider), new[] { "Code" }, new object[] { m_workProviderCode }, 1)[0];
                Assert.True(persistence.Save(document));
            }
            Guid snapshot = Guid.NewGuid();
            LorbeRexServiceTests.Sql("INSERT INTO assessmentsnapshot (vid, documentid, branchid, documenttype_fk, criticalchanges, parked, dvc, dvs) " +
                "VALUES (@p0, @p1, @p2, 1, 0, 0, now(), '9999-12-31')", snapshot, assessment.OBID, document.BranchID);

            Tuple<int, string, object> result = Import(Message("MSGTYPE_MAIL_SAXIF", "SX2", "<Assessment><WorkProvider><Code>" + m_workProviderCode +
                "</Code></WorkProvider><Claim><ClaimReferenceNumber>" + claim + "</ClaimReferenceNumber><OtherReference>7</OtherReference>" +
                "<InternalReference>IR-5</InternalReference></Claim></Assessment>"));

            Assert.True(result.Item1 == 2, result.Item2);
            Assert.Equal(snapshot, new Guid((byte[])result.Item3));
            // the stored case takes the message's values, and keeps its number
            Assert.Equal(assessment.AssessmentNumber, LorbeRexServiceTests.Sql("SELECT a.assessmentnumber FROM assessment a JOIN h_claim c ON " +
                "(c.obid = a.claim_fk OR c.assessment_fk = a.obid) AND c.dvs = 'infinity' WHERE a.obid = @p0 AND c.internalreference = 'IR-5' LIMIT 1", assessment.OBID));
            string confirmation = Confirmation().Message;
            Assert.Contains("<AssessmentNumber>" + assessment.AssessmentNumber + "</AssessmentNumber><Originator>" + m_terminal + "</Originator>", confirmation);
            Assert.Contains("<InstrResultCode>0</InstrResultCode>", confirmation);
        }

        [Fact]
        public void SAXIFAssessment_OfAnUnknownClaim_CreatesACaseNumberedForTheTerminal_SendsItOn_AndConfirmsIt()
        {
            string claim = "CL" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Tuple<int, string, object> result = Import(Message("MSGTYPE_MAIL_SAXIF", "SX3", "<Assessment><WorkProvider><Code>" + m_workProviderCode +
                "</Code></WorkProvider><Claim><ClaimReferenceNumber>" + claim + "</ClaimReferenceNumber><OtherReference>7</OtherReference></Claim>" +
                "<NetworkDestinationList><NetworkDestination><ToLocation>" + m_terminal + "</ToLocation></NetworkDestination></NetworkDestinationList></Assessment>"));

            Assert.True(result.Item1 == 2, result.Item2);
            Guid snapshot = new Guid((byte[])result.Item3);
            Assert.Equal(claim, LorbeRexServiceTests.Sql("SELECT c.claimreferencenumber FROM assessmentsnapshot n JOIN assessment a ON a.obid = n.documentid " +
                "JOIN h_claim c ON (c.obid = a.claim_fk OR c.assessment_fk = a.obid) AND c.dvs = 'infinity' " +
                "WHERE n.vid = @p0 AND a.assessmentnumber = '00000001' AND a.originator = @p1 LIMIT 1", snapshot, m_terminal));
            Assert.Equal(m_terminal, LorbeRexServiceTests.Sql("SELECT r.recipient FROM drep_send s JOIN drep_send_recipients r ON r.drep_send_fk = s.obid " +
                "WHERE s.datakey = @p0 AND s.sender_session_fk = @p1", snapshot, m_session));
            string confirmation = Confirmation().Message;
            Assert.Contains("<AssessmentNumber>00000001</AssessmentNumber><Originator>" + m_terminal + "</Originator>", confirmation);
            Assert.Contains("<Reference>SX3</Reference><InstrResultCode>0</InstrResultCode>", confirmation);
        }

        [Fact]
        public void SAXIFAssessment_OnTheGaragesQueue_IsReceivedAndImportedByTheBridgeService_IntoANewCase()
        {
            string claim = "CL" + Guid.NewGuid().ToString("N").Substring(0, 8), queueName = "GQ" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            LorbeRexServiceTests.Sql("DELETE FROM aee_queuework");
            LorbeRexServiceTests.Sql("UPDATE drep_import_batch SET importstart = localtimestamp WHERE importstart IS NULL");
            LorbeRexServiceTests.Sql("INSERT INTO aee_queuework (obid, company_fk, terminalid, queuename, queuemanager, connectionstring, channelname) " +
                "VALUES (@p0, @p1, @p2, @p3, 'QM1', 'localhost(1414)', 'SVRCONN')", Guid.NewGuid(), m_company, m_terminal, queueName);
            using (MQConnection connection = new MQConnection(MQConnection.BuildConnectionStringFromParts("QM1", "localhost(1414)", "SVRCONN")))
            {
                MQItem item = connection.OpenQueue(queueName, MQQueueAccess.Write).NewMQItem();
                item.Message = Message("MSGTYPE_MAIL_SAXIF", "SX4", "<Assessment><WorkProvider><Code>" + m_workProviderCode + "</Code></WorkProvider><Claim><ClaimReferenceNumber>" +
                    claim + "</ClaimReferenceNumber><OtherReference>7</OtherReference></Claim></Assessment>");
                item.Put();
            }

            // the bridge service, started as the README says, until the batch the queue went into is imported
            const string imported = "SELECT d.drep_status_fk FROM drep_import_batch b JOIN drep_import_data d ON d.batch_fk = b.obid WHERE b.terminalid = @p0 AND b.importend IS NOT NULL";
            using (Process bridge = BridgeTests.StartBridge())
            {
                Stopwatch waited = Stopwatch.StartNew();
                while (LorbeRexServiceTests.Sql(imported, m_terminal) == null && waited.Elapsed < TimeSpan.FromMinutes(3))
                    Thread.Sleep(200);
                bridge.StandardInput.WriteLine("stop");
                Assert.True(bridge.WaitForExit(60000), "the service did not stop");
            }

            Assert.True(2 == Convert.ToInt32(LorbeRexServiceTests.Sql(imported, m_terminal)), Convert.ToString(LorbeRexServiceTests.Sql("SELECT details FROM drep_import_data WHERE terminalid = @p0", m_terminal)));
            Assert.Equal(claim, LorbeRexServiceTests.Sql("SELECT c.claimreferencenumber FROM assessment a JOIN h_claim c ON (c.obid = a.claim_fk OR c.assessment_fk = a.obid) " +
                "AND c.dvs = 'infinity' WHERE a.assessmentnumber = '00000001' AND a.originator = @p0 LIMIT 1", m_terminal));
            Assert.Contains("<Reference>SX4</Reference><InstrResultCode>0</InstrResultCode>", Confirmation().Message);
        }

        [Fact]
        public void AdminMail_CreatesACaseNumberedForTheTerminal_SendsItOn_AndConfirmsIt()
        {
            Tuple<int, string, object> result = Import(Message("MSGTYPE_MAIL_ADMIN", "AD2", MailBody("", "adminMailMessage", "")));

            Assert.True(result.Item1 == 2, result.Item2);
            Guid snapshot = new Guid((byte[])result.Item3);
            Assert.Equal(m_terminal, LorbeRexServiceTests.Sql("SELECT s.originator FROM assessmentsnapshot n JOIN assessmentsummary s ON s.assessment_fk = n.documentid " +
                "WHERE n.vid = @p0 AND s.assessmentnumber = '00000001'", snapshot));
            Assert.Equal(m_terminal, LorbeRexServiceTests.Sql("SELECT r.recipient FROM drep_send s JOIN drep_send_recipients r ON r.drep_send_fk = s.obid " +
                "WHERE s.datakey = @p0 AND s.sender_session_fk = @p1", snapshot, m_session));
            Assert.Contains("<AssessmentNumber>00000001</AssessmentNumber><Originator>" + m_terminal + "</Originator>", Confirmation().Message);
        }
    }
}
