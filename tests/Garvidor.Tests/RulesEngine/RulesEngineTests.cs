using System;
using System.IO;
using System.Text;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Entities;
using Xunit;

namespace Garvidor.Tests.RulesEngine
{
    /// <summary>The 029 rules engine: templates, rule groups and report files.</summary>
    public class RulesEngineTests
    {
        private static AssessmentDocument Document(string number)
        {
            AssessmentDocument doc = new AssessmentDocument();
            ((Assessment)doc.Root).AssessmentNumber = number;
            return doc;
        }

        private static StringEvaluator Evaluator(AssessmentDocument doc)
        {
            StringEvaluator evaluator = new StringEvaluator();
            evaluator.AddParameter(new DocumentRuleParameter("$Document", doc, Guid.Empty));
            FunctionParameter.AddAllStringFunctions(evaluator);
            return evaluator;
        }

        [Fact]
        public void StringAndStreamEvaluator_FillTheDocumentTemplate()
        {
            AssessmentDocument doc = Document("A100");
            Assert.Equal("Number A100 is 4 long", Evaluator(doc).EvaluateString("Number $Document.Root.AssessmentNumber is $StringLength(A100) long"));

            StreamEvaluator streams = new StreamEvaluator();
            streams.AddParameter(new DocumentRuleParameter("$Document", doc, Guid.Empty));
            MemoryStream output = new MemoryStream();
            streams.EvaluateStream(new MemoryStream(Encoding.UTF8.GetBytes("<b>$Document.Root.AssessmentNumber</b>")), output);
            Assert.Equal("<b>A100</b>", Encoding.UTF8.GetString(output.ToArray()).Trim('\0', '\r', '\n', '\uFEFF'));
        }

        [Fact]
        public void NumberToStr_TruncatingToMoreDigitsThanTheFractionHasKeepsTheNumber()
        {
            Assert.Equal("12.3", Evaluator(Document("A100")).EvaluateString("$NumberToStr(12.3,x2)"));
        }

        [Fact]
        public void RuleGroup_GivesTrueForAMetRuleAndFalseForAnUnmetOne()
        {
            RuleGroup group = new RuleGroup();
            group.AddParameter(new DocumentRuleParameter("$Document", Document("A100"), Guid.Empty));
            int passed = 0, failed = 0;
            group.RulePassed += delegate { passed++; };
            group.RuleFailed += delegate { failed++; };

            Assert.True(group.EvaluateRules(new[] { new Rule("$Document.Root.AssessmentNumber==A100", 1, TypeCode.String), new Rule("2+3*2>=8 && 1<2", 2, TypeCode.Int32) }));
            Assert.False(group.EvaluateRules(new[] { new Rule("$Document.Root.AssessmentNumber==A100", 1, TypeCode.String), new Rule("(2+3)*2<8", 2, TypeCode.Int32) }));
            Assert.Equal(3, passed);
            Assert.Equal(1, failed);
        }

        [Fact]
        public void RuleGroup_ExpandsAFunctionWhoseArgumentNestsParenthesesTwoDeep()
        {
            RuleGroup group = new RuleGroup();
            FunctionParameter.AddAllStringFunctions(group);
            Assert.True(group.EvaluateRules(new[] { new Rule("$StringLength(a(b(c)))==7", 1, TypeCode.Int32) }));
        }

        [Fact]
        public void ReportEngine_WritesTheReportFile()
        {
            string template = Path.GetTempFileName();
            string report = Path.GetTempFileName();
            File.WriteAllText(template, "{\\rtf1 Assessment $Document.Root.AssessmentNumber}");
            File.WriteAllText(report, "{\\rtf1 An older report of another assessment, longer than the new one}");
            new ReportEngine().GenerateReportFromTemplate(Document("R-7"), template, report);
            Assert.Equal("{\\rtf1 Assessment R.7}", File.ReadAllText(report).TrimEnd());
            File.Delete(template);
            File.Delete(report);
        }
    }
}
