using System;
using System.Collections;
using System.Data;
using Garvidor.Common.MUAssign.Import;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Server.Business.MUAssign;
using Garvidor.Enterprise.Server.Business.MUAssign.Entities;
using Garvidor.Tests.Persistence;
using Npgsql;
using Xunit;

namespace Garvidor.Tests.MUAssign
{
    /// <summary>027 conversion of the old MUA rule tables and 070/071 assignment by those rules.</summary>
    public class MUAssignTests
    {
        internal static readonly Guid CatchAll = Guid.NewGuid();
        internal static readonly Guid Agency = Guid.NewGuid();
        internal static readonly Guid Rule = Guid.NewGuid();

        /// <summary>The rows retOldRuleGrid and retBusRoles read: one rule "Terminal ID == T1" to Agency.</summary>
        internal static void OldRules(out DataTable rules, out DataTable busRoles)
        {
            rules = new DataTable();
            foreach (string c in new[] { "CompanyName", "RuleDesc", "RuleOrder", "ExprOrder", "ExpDesc", "LHSField", "LHSValue", "RHSField", "RHSValue", "RHSList", "LHSExp", "RHSExp" })
                rules.Columns.Add(c, typeof(string));
            foreach (string c in new[] { "ExpressionType", "CaseSensitive", "Comparison", "Operation" })
                rules.Columns.Add(c, typeof(int));
            foreach (string c in new[] { "RuleOBID", "ExpOBID", "LHSFK", "RHSFK", "CatchAll", "CompanyOBID" })
                rules.Columns.Add(c, typeof(byte[]));
            DataRow r = rules.NewRow();
            r["CompanyName"] = "Insurer"; r["RuleOrder"] = "1"; r["ExprOrder"] = "1";
            r["LHSField"] = "Terminal ID"; r["RHSValue"] = "T1"; r["CaseSensitive"] = 1; r["Comparison"] = (int)MUAssignCompEnum.EqualsTo;
            r["RuleOBID"] = Rule.ToByteArray(); r["ExpOBID"] = Guid.NewGuid().ToByteArray(); r["CatchAll"] = CatchAll.ToByteArray();
            rules.Rows.Add(r);

            busRoles = new DataTable();
            busRoles.Columns.Add("RuleOBID", typeof(byte[]));
            busRoles.Columns.Add("MUABusRole", typeof(byte[]));
            busRoles.Columns.Add("MUABusRoleName", typeof(string));
            busRoles.Columns.Add("MUAWorkLoad", typeof(int));
            busRoles.Rows.Add(Rule.ToByteArray(), Agency.ToByteArray(), "Agency", 0);
        }

        [Fact]
        public void MUAConversionHelper_ConvertsOldRulesIntoARuleSetThatAssignsByThem()
        {
            DataTable rules, busRoles;
            OldRules(out rules, out busRoles);
            MUAssignRuleSet ruleSet = new MUAssignRuleSet();
            ArrayList messages = new ArrayList();

            Assert.True(MUAConversionHelper.validateMUARuleSet(rules, busRoles, messages, false, ref ruleSet));
            Assert.Equal(CatchAll, ruleSet.DefaultBusRole);
            MUAssignExpression expression = ruleSet.MUAssignRule[0].MUAssignExpression[0];
            Assert.Equal("$OtherInfo.TerminalID", expression.LHS);
            Assert.Equal("T1", expression.RHS);

            AssessmentDocument doc = new AssessmentDocument();
            Assert.Equal(Agency, MUAssignServices.AssignmentOptions(ruleSet, doc, "T1").BusRoles[0].BusRoleID);
            BusRoleResultSet other = MUAssignServices.AssignmentOptions(ruleSet, doc, "T2");
            Assert.Empty(other.BusRoles);
            Assert.Equal(CatchAll, other.DefaultBusRole.BusRoleID);
        }
    }

    /// <summary>070 AssignDocument: the company's rules read from the database, the agency chosen by workload.</summary>
    [Collection("Database")]
    public class MUAssignDatabaseTests
    {
        public MUAssignDatabaseTests()
        {
            ProgramConfiguration.Restore();
        }

        private static void Sql(string sql, params Guid[] keys)
        {
            using (NpgsqlConnection c = new NpgsqlConnection("Host=localhost;Username=postgres;Password=postgres;Database=enterprise"))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, c))
            {
                c.Open();
                for (int i = 0; i < keys.Length; i++)
                    cmd.Parameters.AddWithValue("p" + i, keys[i].ToByteArray());
                cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void AssignDocument_PicksTheLeastLoadedAgencyOfTheMatchingRule_ElseTheCatchAll()
        {
            Guid company = Guid.NewGuid(), busy = Guid.NewGuid(), free = Guid.NewGuid(), catchAll = Guid.NewGuid();
            Guid muaCompany = Guid.NewGuid(), rule = Guid.NewGuid();
            Sql("INSERT INTO aeebusrole (obid, description) VALUES (@p0, 'Insurer'), (@p1, 'Busy'), (@p2, 'Free'), (@p3, 'Catch all')", company, busy, free, catchAll);
            Sql("INSERT INTO muacompany VALUES (@p0, @p1, @p2)", muaCompany, company, catchAll);
            Sql("INSERT INTO muarule VALUES (@p0, @p1, 'By terminal', 1)", rule, muaCompany);
            Sql("INSERT INTO muaexpression (obid, muarule_fk, exprorder, casesensitive, comparison, lhsfield, rhsvalue) VALUES (@p0, @p1, 1, 1, " +
                (int)MUAssignCompEnum.EqualsTo + ", 'Terminal ID', 'T1')", Guid.NewGuid(), rule);
            Sql("INSERT INTO muaruleresults VALUES (@p0, @p1, @p2), (@p3, @p1, @p4)", Guid.NewGuid(), rule, busy, Guid.NewGuid(), free);
            Sql("INSERT INTO assessment (obid, owner_fk) VALUES (@p0, @p1)", Guid.NewGuid(), busy);

            using (AEPersistence p = new AEPersistence())
            {
                Assert.Equal(free, MUAssignServices.AssignDocument(company, new AssessmentDocument(), "T1", p));
                Assert.Equal(catchAll, MUAssignServices.AssignDocument(company, new AssessmentDocument(), "T2", p));
            }
        }
    }
}
