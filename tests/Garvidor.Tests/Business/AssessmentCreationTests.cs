using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.Create;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Tests.Persistence;
using Xunit;
using static Garvidor.Tests.LorbeRex.LorbeRexServiceTests;
using Garvidor.Tests.UserServicesJobs;

namespace Garvidor.Tests.Business
{
    /// <summary>045 Create: an assessment created from an instruction XML and by cloning a stored one, against PostgreSQL.</summary>
    [Collection("Database")]
    public class AssessmentCreationTests
    {
        private readonly string m_companyCode = "CR" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
        private readonly string m_originator = "T" + Guid.NewGuid().ToString("N").Substring(0, 7).ToUpperInvariant();
        private readonly Guid m_userId, m_company;

        /// <summary>An insurer whose internal (bridge) user numbers the new assessments, with its work provider and creation event.</summary>
        public AssessmentCreationTests()
        {
            ProgramConfiguration.Restore();
            m_company = UserServicesTests.NewCompanyWithUser(m_companyCode, "bridge" + m_companyCode, AeeBusRoleTypeEnum.InternalUser, out m_userId);
            Guid workProvider = Guid.NewGuid();
            Sql("INSERT INTO assessmentnumbering VALUES (@p0, @p1, 1)", m_userId, m_originator);
            Sql("INSERT INTO workprovider (obid, code) VALUES (@p0, @p1)", workProvider, new Random().Next(100000, 999999));
            Sql("INSERT INTO aeebusrole_workprovider VALUES (@p0, @p1)", m_company, workProvider);
            Sql("INSERT INTO eventtype (obid, code, eventname) SELECT @p0, 'CRT', 'Created' WHERE NOT EXISTS (SELECT 1 FROM eventtype WHERE code = 'CRT')", Guid.NewGuid());
        }

        /// <summary>The bridge user as the caller hands it in: the role with its company.</summary>
        private AeeBusRole BridgeUser()
        {
            AeeBusRole user = new AeeBusRole(), company = new AeeBusRole();
            user.OID.OBID = m_userId;
            user.Login_Name = "bridge" + m_companyCode;
            company.OID.OBID = m_company;
            user.AddAssociated("Company", company);
            return user;
        }

        private CreateFromXml FromXml(string number, string claimReference)
        {
            CreateFromXml create = new CreateFromXml(number, claimReference, m_companyCode, "", "bridge" + m_companyCode, null);
            create.BridgeUser = BridgeUser();
            create.CreateEvent = "CRT";
            create.XmlAssessment = "<MsgData><Header/><Body><Assessment><AssessmentNumber>" + number + "</AssessmentNumber>" +
                "<State>Draft</State><Claim><ClaimReferenceNumber>" + claimReference + "</ClaimReferenceNumber></Claim>" +
                "<Vehicle><Registration>ab12cde</Registration></Vehicle><DamageEstimate/></Assessment></Body></MsgData>";
            return create;
        }

        [Fact]
        public void CreateFromXml_StoresTheAssessmentUnderItsNumber_AndRefusesTheNumberOnceTaken()
        {
            string number = "X" + Guid.NewGuid().ToString("N").Substring(0, 7).ToUpperInvariant();
            CreateFromXml create = FromXml(number, "cl" + number);

            Assert.Equal(ReturnCode.OK, create.CreateAssessment(true, new AEPersistence()));

            Assert.Equal(number, Sql("SELECT assessmentnumber FROM assessmentsummary WHERE assessment_fk = @p0", create.NewAssessmentOBID));
            Assert.Equal(m_originator, Sql("SELECT originator FROM assessment WHERE obid = @p0", create.NewAssessmentOBID));
            Assert.Equal(m_userId, new Guid((byte[])Sql("SELECT assignedto_fk FROM assessmentsummary WHERE assessment_fk = @p0", create.NewAssessmentOBID)));
            Assert.Equal(0, Convert.ToInt32(Sql("SELECT parked FROM assessmentsnapshot WHERE vid = @p0", create.NewSnapshotId)));
            Assert.Equal(1L, Sql("SELECT count(*) FROM wftransaction t JOIN eventtype e ON e.obid = t.eventtype_fk WHERE t.assessment_fk = @p0 AND e.code = 'CRT'", create.NewAssessmentOBID));
            Assert.StartsWith("WANGB", create.WAN);

            // the number is taken: a second creation under it is refused, naming the assessment that holds it
            CreateFromXml again = FromXml(number, "other" + number);
            DateTime serverTime;
            Assert.Equal(CreateAssessmentBase.ValidateCodeError.DuplicateAssessmentInAssessment, again.ValidateInfoReturnCodeErrors(new AEPersistence(), out serverTime));
            Assert.Equal(create.WAN, ((CreateAssessmentBase)again).WAN);
            Assert.Throws<CreateValidationException>(() => again.CreateAssessment(true, new AEPersistence()));
        }

        [Fact]
        public void CreateClone_StoresACopyOfTheAssessmentUnderANewNumber()
        {
            string number = "Y" + Guid.NewGuid().ToString("N").Substring(0, 7).ToUpperInvariant();
            CreateFromXml source = FromXml(number, "cl" + number);
            Assert.Equal(ReturnCode.OK, source.CreateAssessment(true, new AEPersistence()));
            AssessmentDocument copy = new AssessmentDocument();
            copy.DeepCopyFrom(source.NewAssessmentDocument, DeepCopyFlags.CloneMinus);

            CreateClone clone = new CreateClone { AssessmentNumber = "", ClaimReferenceNumber = "", CompanyCodeInsurer = m_companyCode, CompanyCodeAssigned = "",
                UserAssigned = "", BridgeUser = BridgeUser(), CreateEvent = "CRT", NewAssessmentDocument = copy };
            Assert.Equal(ReturnCode.OK, clone.CreateAssessment(true, new AEPersistence()));

            Assert.NotEqual(source.NewAssessmentOBID, clone.NewAssessmentOBID);
            Assert.Equal("00000004", Sql("SELECT assessmentnumber FROM assessmentsummary WHERE assessment_fk = @p0", clone.NewAssessmentOBID));
            Assert.Equal("AB12CDE", Sql("SELECT registration FROM h_vehicle WHERE assessment_fk = @p0", clone.NewAssessmentOBID));
            Assert.Equal("CL" + number, Sql("SELECT claimreferencenumber FROM snapshotassessmentsummary WHERE obid = @p0", clone.NewSnapshotId));
        }
    }
}
