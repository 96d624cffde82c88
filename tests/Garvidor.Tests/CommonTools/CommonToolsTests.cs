using System;
using System.Collections.Generic;
using CommonTools;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;
using Garvidor.Tests.Persistence;
using Garvidor.Tests.UserServicesJobs;
using Npgsql;
using Xunit;

namespace Garvidor.Tests.CommonTools
{
    /// <summary>080 CommonTools: VIN checks, calculation settings and the assessment look-ups (database/52_commontools.sql).</summary>
    [Collection("Database")]
    public class CommonToolsTests
    {
        public CommonToolsTests()
        {
            ProgramConfiguration.Restore();
        }

        private static object Sql(string sql, params object[] args)
        {
            using (NpgsqlConnection c = new NpgsqlConnection("Host=localhost;Username=postgres;Password=postgres;Database=enterprise"))
            {
                c.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(sql, c))
                {
                    for (int i = 0; i < args.Length; i++)
                        cmd.Parameters.AddWithValue("p" + i, args[i] is Guid ? ((Guid)args[i]).ToByteArray() : args[i]);
                    return cmd.ExecuteScalar();
                }
            }
        }

        [Fact]
        public void Vin_AValidVinPassesAndABadCheckDigitFails()
        {
            const string good = "1M8GDM9AXKP042788", badCheckDigit = "1M8GDM9A1KP042788";

            Assert.True(VINCheck.IsValid(good));
            Assert.Equal('X', VINCheck.GetCheckSumValue(badCheckDigit));
            Assert.False(VINCheck.IsValid(badCheckDigit));
            Assert.True(new VINumber(good).Valid);
            Assert.False(new VINumber(badCheckDigit).Valid);

            // the company's VIN length comes from its features; a company without one keeps 17
            VinValidate validate = new VinValidate();
            Assert.True(validate.IsValidVin(Guid.NewGuid(), good));
            Assert.False(validate.IsValidVin(Guid.NewGuid(), badCheckDigit));
            Assert.False(validate.IsValidVin(good, 11));
        }

        [Fact]
        public void Vin_ACharacterNotAllowedInAVinFails_ThoughItsCheckDigitWouldMatch()
        {
            // 'I' is no VIN character; taken as -1 in the sum, the check digit would be 1
            Assert.False(new VinValidate().IsValidVin("1M8GDM9A1KI042788", 17));
        }

        [Fact]
        public void Vin_OneCharacterRepeatedFails_ThoughItsCheckDigitWouldMatch()
        {
            // every weight times 2 sums to 178, and 178 % 11 gives the ninth character, 2
            Assert.False(new VinValidate().IsValidVin("22222222222222222", 17));
            Assert.False(new VinValidate().IsValidVin(Guid.NewGuid(), "22222222222222222"));
        }

        [Fact]
        public void Vin_ACompanyVinLengthThatIsNoNumberKeeps17()
        {
            Guid company = Guid.NewGuid(), length = Guid.NewGuid();
            Sql("INSERT INTO features (obid, code, isactive) VALUES (@p0, 'AcgVinMaxLengthForLookUp', 1)", length);
            Sql("INSERT INTO featuresbycompany (obid, customdata, isactive, features_fk, aeebusrole_fk) VALUES (@p0, '', 1, @p1, @p2)", Guid.NewGuid(), length, company);
            try
            {
                Assert.True(new VinValidate().IsValidVin(company, "1M8GDM9AXKP042788"));
            }
            finally
            {
                Sql("DELETE FROM featuresbycompany WHERE features_fk = @p0", length);
                Sql("DELETE FROM features WHERE obid = @p0", length);
            }
        }

        [Fact]
        public void CalculationConfigurationResolver_ReadsTheSettingsAndTheCompanyFeaturesOverTheirDefaults()
        {
            Dictionary<string, object> config = Utils.CalculationConfigurationResolver.GetCalculationConfig();
            Assert.Equal("AB", config["SplitCalculation.ValidMutations"]);
            Assert.Equal(2, config["NumberOfPriceDecimalPlaces"]);
            Assert.Equal("G", config["CountryCode"]);

            Guid company = Guid.NewGuid(), pns = Guid.NewGuid(), rate = Guid.NewGuid();
            Sql("INSERT INTO features (obid, code, isactive) VALUES (@p0, 'ConfigPNSNumber', 1), (@p1, 'SetRateByVehicleType', 1)", pns, rate);
            Sql("INSERT INTO featuresbycompany (obid, customdata, isactive, features_fk, aeebusrole_fk) VALUES (@p0, '150', 1, @p1, NULL), (@p2, '175', 1, @p1, @p3), (@p4, 'true', 1, @p5, NULL)",
                Guid.NewGuid(), pns, Guid.NewGuid(), company, Guid.NewGuid(), rate);
            try
            {
                Dictionary<string, object> features = new Dictionary<string, object>();
                Utils.CalculationConfigurationResolver.GetCalculationFeatures(company, features);
                Assert.Equal(175, features["ConfigPNSNumber"]);
                Assert.Equal(true, features["SetRateByVehicleType"]);
                Assert.Equal(200, features["ConfigNSPFinalNumber"]);

                features.Clear();
                Utils.CalculationConfigurationResolver.GetCalculationFeatures(Guid.NewGuid(), features);
                Assert.Equal(150, features["ConfigPNSNumber"]);
            }
            finally
            {
                Sql("DELETE FROM featuresbycompany WHERE features_fk IN (@p0, @p1)", pns, rate);
                Sql("DELETE FROM features WHERE obid IN (@p0, @p1)", pns, rate);
            }
        }

        [Fact]
        public void AssessmentUtilities_LooksUpAssessmentsSnapshotsAndRepairers()
        {
            Guid assessment = Guid.NewGuid(), snapshot = Guid.NewGuid(), insurer = Guid.NewGuid(), repairer = Guid.NewGuid();
            string wan = "W" + Guid.NewGuid().ToString("N").Substring(0, 10), claim = "CL-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Sql("INSERT INTO t_assessmentsummary (assessment_fk, wan, secure_company_fk) VALUES (@p0, @p1, @p2)", assessment, wan, insurer);
            Sql("INSERT INTO t_assessmentsnapshot (vid, documentid, secure_company_fk) VALUES (@p0, @p1, @p2)", snapshot, assessment, insurer);
            Sql("INSERT INTO t_snapshotassessmentsummary (snapshotid, documentid, claimreferencenumber) VALUES (@p0, @p1, @p2)", snapshot, assessment, claim);
            Sql("INSERT INTO insurerrepairer (insurer_fk, repairer_fk) VALUES (@p0, @p1)", insurer, repairer);

            AssessmentUtilities utilities = new AssessmentUtilities();
            Assert.Equal(assessment, utilities.GetAssessmentIdByWAN(wan));
            Assert.Equal(Guid.Empty, utilities.GetAssessmentIdByWAN("NOSUCHWAN"));
            Assert.Equal(assessment, utilities.GetAssessmentIdFromAssessmentSnapshot(snapshot));
            Assert.Equal(insurer, utilities.GetCompanyFromAssessmentSnapshot(snapshot));
            Assert.Equal(snapshot, utilities.GetSnapShotIdByAssessmentId(assessment));
            Assert.Equal(snapshot, utilities.GetSnapShotIdByClaimNumber(claim));
            Assert.False(utilities.isNonCustomerBs(repairer));
            Assert.True(utilities.isNonCustomerBs(Guid.NewGuid()));
            Assert.False(utilities.isNonCustomerBs(snapshot, repairer));
            Assert.True(utilities.isNonCustomerBs(snapshot, Guid.NewGuid()));
        }

        /// <summary>A report as the report services (060) hand it to ReportUtilities.Save.</summary>
        private static ReportHeader Header()
        {
            ReportHeader header = new ReportHeader();
            header.Assessment_FK = Guid.Empty;
            header.Comments = "estimate";
            header.CreationDate = DateTime.Now;
            header.OriginalFilename = "estimate.pdf";
            ReportContent content = header.AddAssociated("ReportContent") as ReportContent;
            content.CreationDate = DateTime.Now;
            content.Data = "PDF";
            content.ReportType = ReportTypeEnum.Assessment;
            return header;
        }

        [Fact]
        public void ReportUtilities_Save_NumbersTheReportsOfTheSnapshotsAssessmentAndLogsTheSave()
        {
            Guid user;
            Guid insurer = UserServicesTests.NewCompanyWithUser("RP" + Guid.NewGuid().ToString("N").Substring(0, 8), "internal" + Guid.NewGuid().ToString("N").Substring(0, 8), AeeBusRoleTypeEnum.InternalUser, out user);
            Guid assessment = Guid.NewGuid(), snapshot = Guid.NewGuid();
            Sql("INSERT INTO assessmentsnapshot (vid, branchid, documentid, documenttype_fk, dvc) VALUES (@p0, 1, @p1, 1, localtimestamp)", snapshot, assessment);
            Sql("INSERT INTO t_snapshotassessmentsummary (snapshotid, documentid, secure_company_fk) VALUES (@p0, @p1, @p2)", snapshot, assessment, insurer);

            // the insurer's data-service session (resumed by ReportUtilities through UserServices.CreateDataServiceSession)
            Sql("INSERT INTO aeeactivesession (obid, datecreated, lastaccessed, system_fk, aeebusrole_fk, company_fk) VALUES (@p0, now(), now(), @p1, @p2, @p3)",
                Guid.NewGuid(), (int)SystemEnum.ABSServer, user, insurer);

            int first, second;
            Assert.Equal(ReturnCode.Successful, new ReportUtilities().Save(Guid.Empty, snapshot, Header(), out first));
            Assert.Equal(ReturnCode.Successful, new ReportUtilities().Save(Guid.Empty, snapshot, Header(), out second));
            Assert.Equal(1, first);
            Assert.Equal(2, second);
            Assert.Equal(2L, Sql("SELECT count(*) FROM aeeeventlog WHERE snapshotid = @p0 AND aeeeventtype_fk = @p1", snapshot, (int)AeeEventTypeEnum.ReportSnapShotSaved));

            // the first report deleted, the next takes a number no report holds
            Sql("UPDATE reportheader SET deletiondate = now() WHERE assessment_fk = @p0 AND sequencenumber = 1", assessment);
            int third;
            Assert.Equal(ReturnCode.Successful, new ReportUtilities().Save(Guid.Empty, snapshot, Header(), out third));
            Assert.Equal(3, third);

            // a snapshot that does not exist saves nothing
            int none;
            Assert.Equal(ReturnCode.Failed, new ReportUtilities().Save(Guid.Empty, Guid.NewGuid(), Header(), out none));
            Assert.Throws<Exception>(() => new ReportUtilities().Save(Guid.Empty, Guid.Empty, Header(), out none));
        }
    }
}
