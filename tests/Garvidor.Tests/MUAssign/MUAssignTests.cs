using System;
using System.Collections;
using System.Data;
using Garvidor.Common.MUAssign.Import;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Server.Business.MUAssign;
using Garvidor.Enterprise.Server.Business.MUAssign.Entities;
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
}
