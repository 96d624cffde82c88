using Garvidor.Common.BaseEntities.Substitution;
using Xunit;

namespace Garvidor.Tests.BaseEntities
{
    public class SubstitutionEvaluatorTests
    {
        [Fact]
        public void EvaluateString_FillsATemplateFromTheDocument()
        {
            Evaluator evaluator = new Evaluator();
            evaluator.Parameters.Add(new EntityParameter("$Document", TestOrders.Create()));

            string result = evaluator.EvaluateString(
                "Order $Document.Reference ($Document.Customer.Name, $ToShortDate($Document.Raised)): " +
                "$ForEach($Line in $Document.Lines){$Line.Qty x $Line.Description; }" +
                "$If($Document.Status==Open){open}else{closed} $TypeOf($Document.Customer) costs $5",
                true);

            Assert.Equal("Order R-1 (Acme, " + new System.DateTime(2026, 3, 4).ToShortDateString() + "): 2 x Bolt; 5 x Nut; open Customer costs $5", result);
        }

        [Fact]
        public void Parser_ReadsWhereClausesAndConditions()
        {
            ParseResult where = ExpressionParser.ParseBlock("$Lines[Description=Nut].Qty and more");
            Assert.Equal("$Lines", where.MainToken);
            Assert.True(where.HasWhereClause);
            Assert.Equal("Description", where.WhereAttribute);
            Assert.Equal("Nut", where.WhereValue);
            Assert.Equal("$Lines[Description=Nut].Qty", where.Block);

            Evaluator evaluator = new Evaluator();
            evaluator.Parameters.Add(new EntityParameter("$Doc", TestOrders.Create()));
            Assert.Equal("5", evaluator.EvaluateString("$Doc.Lines[Description=Nut].Qty", false));
            Assert.Equal("closed", evaluator.EvaluateString("$If($Doc.Lines[Description=Bolt].Qty>=3 || $Doc.Status!=Open){open}else{closed}", false));

            Assert.True(ExpressionParser.EvaluateComparsion("10 > 9"));
            Assert.False(ExpressionParser.EvaluateComparsion("abc == abd && 1 == 1"));
            Assert.False(ExpressionParser.EvaluateComparsion("false"));
            Assert.Throws<SubstitutionException>(() => evaluator.EvaluateString("$Doc.Lines.NoSuchAttribute", false));
        }
    }
}
