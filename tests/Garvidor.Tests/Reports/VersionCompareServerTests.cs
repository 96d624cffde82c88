using System;
using System.Data;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Tests.Persistence;
using Npgsql;
using Xunit;

namespace Garvidor.Tests.Reports
{
    /// <summary>054: the versions of an assessment listed, and two saved versions compared through their snapshots
    /// (database/80_versioncompare.sql).</summary>
    [Collection("Database")]
    public class VersionCompareServerTests
    {
        public VersionCompareServerTests()
        {
            ProgramConfiguration.Restore();
        }

        private static void Sql(string sql, params object[] args)
        {
            using (NpgsqlConnection c = new NpgsqlConnection("Host=localhost;Username=postgres;Password=postgres;Database=enterprise"))
            {
                c.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(sql, c))
                {
                    for (int i = 0; i < args.Length; i++)
                        cmd.Parameters.AddWithValue("p" + i, args[i] is Guid ? ((Guid)args[i]).ToByteArray() : args[i]);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        private static Guid SignedOnSession()
        {
            Guid busRole = Guid.NewGuid(), session = Guid.NewGuid();
            Sql("INSERT INTO aeebusrole (obid, login_name) VALUES (@p0, 'vcuser')", busRole);
            Sql("INSERT INTO aeeactivesession (obid, aeebusrole_fk) VALUES (@p0, @p1)", session, busRole);
            return session;
        }

        // An assessment version saved, and a snapshot of it taken.
        private static Guid Version(string number, double labourRate, out Assessment assessment)
        {
            AssessmentDocument document = new AssessmentDocument();
            assessment = (Assessment)document.Root;
            assessment.AssessmentNumber = number;
            DamageEstimate estimate = (DamageEstimate)assessment.AddAssociated("DamageEstimate");
            ((Rate)estimate.AddAssociated("Rate")).LabourRate = labourRate;
            // saved as the document savers do, through AEPersistence's package
            using (OraclePersistence p = new OraclePersistenceWrapper(OraclePersistenceTests.ConnectionString, "DSL_NET"))
                Assert.True(p.Save(document));
            return Snapshot(assessment.OBID, document.BranchID, 1);
        }

        // A snapshot of the document's branch, taken the given seconds from now; the one before it is closed then.
        private static Guid Snapshot(Guid documentId, int branch, int seconds)
        {
            Guid snapshot = Guid.NewGuid();
            Sql("UPDATE assessmentsnapshot SET dvs = now() + @p1 * interval '1 second' WHERE documentid = @p0 AND dvs > now()", documentId, seconds);
            Sql("INSERT INTO assessmentsnapshot (vid, documentid, branchid, documenttype_fk, criticalchanges, parked, dvc, dvs) "
                + "VALUES (@p0, @p1, @p2, 1, 1, 0, now() + @p3 * interval '1 second', '9999-12-31')", snapshot, documentId, branch, seconds);
            Sql("INSERT INTO t_assessmentsnapshot (vid, documentid) VALUES (@p0, @p1)", snapshot, documentId);
            return snapshot;
        }

        [Fact]
        public void TheXmlComparisonOfTwoVersionsShowsWhatChanged_TheReportsOnlyForASignedOnSession()
        {
            Guid session = SignedOnSession();
            string number = Guid.NewGuid().ToString("N").Substring(0, 12);
            Assessment assessment;
            Guid first = Version(number, 30, out assessment), second = Version(number, 35, out assessment);
            VersionCompareServer server = new VersionCompareServer();

            string xml;
            Assert.Equal(ServerCompareResult.Ok, server.GetComparison_XmlReport(first, second, session, out xml));
            Assert.Contains("<LabourRate diff='y'>30.00,GBP</LabourRate>", xml);
            Assert.Contains("<LabourRate diff='y'>35.00,GBP</LabourRate>", xml);
            Assert.Contains("<AssessmentNumber diff='n'>" + number, xml);
            Assert.Equal(ServerCompareResult.InvalidSessionId, server.GetComparison_XmlReport(first, second, Guid.NewGuid(), out xml));
            Assert.Empty(xml);

            // the Full, Summary and Additional reports fill the template of their report definition with the two versions
            byte[] report;
            foreach (string code in new[] { "VCOMPAREFULL", "VCOMPARESUMMARY", "ADDITIONALPARTS" })
            {
                Guid definition = Guid.NewGuid(), element = Guid.NewGuid(), body = Guid.NewGuid();
                Sql("DELETE FROM reportdefinition WHERE reportcode = @p0", code);
                Sql("INSERT INTO systemreport (obid, reportcode, bodytemplate) VALUES (@p0, @p1, @p2)", body, code,
                    "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:template match=\"/\"><html><body>" +
                    "<xsl:for-each select=\"//LabourRate | //outmechrate\"><p><xsl:value-of select=\".\"/></p></xsl:for-each></body></html></xsl:template></xsl:stylesheet>");
                Sql("INSERT INTO reportelement (obid, sequencenumber, systemreport_fk, reportdefinition_fk) VALUES (@p0, 1, @p1, @p2)", element, body, definition);
                Sql("INSERT INTO reportdefinition (obid, reportcode, description, reportelement_fk) VALUES (@p0, @p1, 'Version compare', @p2)", definition, code, element);
            }
            Assert.Equal(ServerCompareResult.Ok, server.GetComparison_FullReport(first, second, session, 0, new EntityList<ValidBlockCode>(0), out report));
            string full = (string)Garvidor.Common.Compression.UncompressAndDeserialise(report);
            Assert.Contains("35.00", full);
            Assert.Equal(ServerCompareResult.Ok, server.GetComparison_SummaryReport(first, second, session, 0, out report));
            Assert.Contains("<p>35.00</p>", (string)Garvidor.Common.Compression.UncompressAndDeserialise(report));
            Assert.Equal(ServerCompareResult.Ok, server.GetComparison_AdditionalReport(first, second, session, 0, new EntityList<ValidBlockCode>(0), out report));
            Assert.Contains("<p>35.00,GBP</p>", (string)Garvidor.Common.Compression.UncompressAndDeserialise(report));
            // a session that is not signed on gets nothing
            Assert.Equal(ServerCompareResult.InvalidSessionId, server.GetComparison_FullReport(first, second, Guid.NewGuid(), 0, new EntityList<ValidBlockCode>(0), out report));
            Assert.Null(report);
        }

        [Fact]
        public void GetAvailableVersions_ListsTheSnapshotsOfTheAssessmentNewestFirst()
        {
            Guid session = SignedOnSession();
            Assessment assessment;
            Guid first = Version(Guid.NewGuid().ToString("N").Substring(0, 12), 30, out assessment);
            Guid assessmentId = assessment.OBID;
            Guid second = Snapshot(assessmentId, 1, 2);
            Sql("INSERT INTO authorisationstatusenum (id, description) VALUES (@p0, 'Initial') ON CONFLICT DO NOTHING", (int)AuthorisationStatusEnum.Initial);
            for (int branch = 0; branch < 2; branch++)
            {
                Sql("INSERT INTO h_authorisation (obid, branchid, authorisationstatus_fk, assessment_fk, dvc, dvs) "
                    + "VALUES (@p0, @p1, @p2, @p3, '-infinity', 'infinity')", Guid.NewGuid(), branch, (int)AuthorisationStatusEnum.Initial, assessmentId);
                Sql("INSERT INTO h_calculation (obid, branchid, calculationtype_fk, grandtotalincludingvat, damageestimate_fk, dvc, dvs) "
                    + "VALUES (@p0, @p1, 0, @p2, @p3, '-infinity', 'infinity')", Guid.NewGuid(), branch, 100.0 + 50 * branch, assessment.DamageEstimate.OBID);
            }

            byte[] versions;
            using (AEPersistence p = new AEPersistence(session))
                Assert.Equal(ServerCompareResult.Ok, new VersionCompareServer().GetAvailableVersions(p, first, out versions));
            DataTable table = (DataTable)Compression.UncompressAndDeserialise(versions);
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal(second, new Guid((byte[])table.Rows[0]["snapshotid"]));
            Assert.Equal(150.0, Convert.ToDouble(table.Rows[0]["grandtotalincludingvat"]));
            Assert.Equal(1, Convert.ToInt32(table.Rows[0]["active"]));
            Assert.Equal(first, new Guid((byte[])table.Rows[1]["snapshotid"]));
            Assert.Equal(0, Convert.ToInt32(table.Rows[1]["active"]));
            Assert.Equal("Initial", table.Rows[1]["authstatus"]);
        }
    }
}
