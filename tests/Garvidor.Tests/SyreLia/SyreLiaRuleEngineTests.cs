using System.Collections.Generic;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Business.SyreLia;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Tests.Persistence;
using Xunit;

namespace Garvidor.Tests.SyreLia
{
    /// <summary>046 SyreLia.RuleEngine: the workflow, audit and GalvoVan rules over an assessment.</summary>
    [Collection("Database")]
    public class SyreLiaRuleEngineTests
    {
        public SyreLiaRuleEngineTests()
        {
            ProgramConfiguration.Restore();
        }

        private static AssessmentDocument Document(string number)
        {
            AssessmentDocument doc = new AssessmentDocument();
            doc.Root.AssessmentNumber = number;
            return doc;
        }

        private static RuleSetGroup Group(string expression)
        {
            AeeRule rule = new AeeRule();
            rule.Expression = expression;
            rule.VariableType = "System.String";
            AeeRuleGroup ruleGroup = new AeeRuleGroup();
            ruleGroup.AddAssociated("AeeRule", rule);
            RuleSetGroup group = new RuleSetGroup();
            group.AeeRuleGroup = ruleGroup;
            return group;
        }

        private static AeeRuleSet RuleSet(params string[] expressions)
        {
            AeeRuleSet ruleSet = new AeeRuleSet();
            foreach (string expression in expressions)
                ruleSet.AddAssociated("RuleSetGroup", Group(expression));
            return ruleSet;
        }

        [Fact]
        public void GalvoVanRules_GiveAResultForEachGroup()
        {
            List<bool> results = new RuleEngine().ApplyAeeRuleToGalvoVan(Document("A100"),
                new List<RuleSetGroup> { Group("$Document.Root.AssessmentNumber==A100"), Group("$Document.Root.AssessmentNumber==B200") }, null);
            Assert.Equal(new List<bool> { true, false }, results);
        }

        [Fact]
        public void AuditRules_AllGroupsOrAnyGroup()
        {
            AeeRuleSet ruleSet = RuleSet("$Document.Root.AssessmentNumber==A100", "$Document.Root.AssessmentNumber==B200");
            Assert.False(new RuleEngine().ApplyAeeRuleToAudit(Document("A100"), ruleSet, true));
            Assert.True(new RuleEngine().ApplyAeeRuleToAudit(Document("A100"), ruleSet, false));
            Assert.False(new RuleEngine().ApplyAeeRuleToAudit(Document("C300"), ruleSet, false));
        }

        [Fact]
        public void WorkflowRules_KeepTheTransitionsWhoseRulesTheUserAndAssessmentMeet()
        {
            UserModel user = new UserModel();
            user.GroupName = "Assessors";
            WFRules open = new WFRules(), forAssessors = new WFRules(), forOthers = new WFRules();
            forAssessors.AeeRuleSet = RuleSet("$Document.Root.UserModel.GroupName==Assessors");
            forOthers.AeeRuleSet = RuleSet("$Document.Root.UserModel.GroupName==Managers");
            EntityList<WFRules> transitions = new EntityList<WFRules>(0);
            transitions.Add(open);
            transitions.Add(forAssessors);
            transitions.Add(forOthers);

            using (AEPersistence persistence = new AEPersistence())
            {
                RuleEngine engine = new RuleEngine(Document("A100").Root, new CompanyModel(), user, null, null, persistence);
                List<WFRules> kept = engine.ApplyAeeRuleToWfRules(transitions, false);
                Assert.Equal(new List<WFRules> { open, forAssessors }, kept);
            }
        }
    }
}
