using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Business.VersionCompareCommon;
using Garvidor.Enterprise.Entities;
using Xunit;

namespace Garvidor.Tests.Reports
{
    /// <summary>055: the difference of two assessment versions, as XML and through an XSL report template.</summary>
    public class VersionCompareTests
    {
        private static AssessmentDocument Version(string number, double partAmount, string description = "BUMPER")
        {
            AssessmentDocument document = new AssessmentDocument();
            Assessment assessment = (Assessment)document.Root;
            assessment.AssessmentNumber = number;
            DamageEstimate estimate = (DamageEstimate)assessment.AddAssociated("DamageEstimate");
            estimate.AddAssociated("Rate");
            Calculation calculation = (Calculation)estimate.AddAssociated("Calculation");
            calculation.CalculationType = CalculationTypeEnum.Normal;
            ValidPart part = (ValidPart)calculation.AddAssociated("Part", typeof(ValidPart));
            part.GuideNumber = 7;
            part.DescriptionText = description;
            part.Amount = new Currency(partAmount);
            return document;
        }

        [Fact]
        public void TheReportsOfTwoVersionsShowThePartThatChanged()
        {
            VersionCompareCommon compare = new VersionCompareCommon();
            EntityList<ValidBlockCode> blockCodes = new EntityList<ValidBlockCode>(0);

            string xml = compare.BuildVersionCompareXmlReport(Version("A1", 100), Version("A1", 150), 0, blockCodes);
            Assert.Contains("<Amount diff='y'>100.00", xml);
            Assert.Contains("<Amount diff='y'>150.00", xml);
            Assert.Contains("<DescriptionText diff='n'>BUMPER</DescriptionText>", xml);

            string xsl = "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:output method=\"html\"/>"
                + "<xsl:template match=\"/\"><table><xsl:for-each select=\"//parts/*\"><tr><td><xsl:value-of select=\".//DescriptionText\"/></td></tr></xsl:for-each></table></xsl:template></xsl:stylesheet>";
            string html = compare.BuildVersionCompareFullReport(Version("A1", 100), Version("A1", 150), 0, xsl, "td { color: red; }", blockCodes);
            Assert.StartsWith("<style type=\"text/css\">td { color: red; }</style><table>", html);
            Assert.Contains("BUMPER", html);
        }

        [Fact]
        public void TwoPartsWhoseKeysRunTogetherAreEachComparedWithTheirOwnVersion()
        {
            // guide number 7 with "2X" and guide number 72 with "X": the same parts in both versions
            AssessmentDocument a = Version("A1", 100, "2X"), b = Version("A1", 100, "2X");
            foreach (AssessmentDocument version in new[] { a, b })
            {
                ValidPart part = (ValidPart)((Assessment)version.Root).DamageEstimate.Calculation[0].AddAssociated("Part", typeof(ValidPart));
                part.GuideNumber = 72;
                part.DescriptionText = "X";
                part.Amount = new Currency(100);
            }

            string xml = new VersionCompareCommon().BuildVersionCompareXmlReport(a, b, 0, new EntityList<ValidBlockCode>(0));
            Assert.Contains("<DescriptionText diff='n'>X</DescriptionText>", xml);
            Assert.DoesNotContain("<DescriptionText diff='y'>", xml);
        }

        [Fact]
        public void VersionsWithoutADamageEstimateAreCompared_AReportWithoutStyleSheetShowsTheAssessmentsCurrency()
        {
            AssessmentDocument a = new AssessmentDocument(), b = new AssessmentDocument();
            ((Assessment)a.Root).AssessmentNumber = "A1";
            ((Assessment)b.Root).AssessmentNumber = "A1";
            Assert.Contains("<AssessmentNumber diff='n'>A1", new VersionCompareCommon().BuildVersionCompareXmlReport(a, b, 0, new EntityList<ValidBlockCode>(0)));

            AssessmentDocument euro = Version("A1", 100);
            ((CurrencyDefinition)((Assessment)euro.Root).AddAssociated("CurrencyDefinition")).Symbol = "\u20AC";
            string xsl = "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"><xsl:output method=\"html\"/>"
                + "<xsl:template match=\"/\"><p>Total \u00A3</p></xsl:template></xsl:stylesheet>";
            string html = new VersionCompareCommon().BuildVersionCompareFullReport(euro, Version("A1", 150), 0, xsl, null, new EntityList<ValidBlockCode>(0));
            Assert.Contains("Total \u20AC", html);
        }

        [Fact]
        public void APartDescribedWithAnEmojiKeepsItInTheXmlReport()
        {
            string xml = new VersionCompareCommon().BuildVersionCompareXmlReport(Version("A1", 100, "BUMPER \U0001F697"),
                Version("A1", 150, "BUMPER \U0001F697"), 0, new EntityList<ValidBlockCode>(0));
            Assert.Contains("<DescriptionText diff='n'>BUMPER &#128663;</DescriptionText>", xml);
        }
    }
}
