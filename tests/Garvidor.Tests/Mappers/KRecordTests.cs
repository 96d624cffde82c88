using System.Linq;
using Garvidor.Enterprise.Mappers;
using Xunit;

namespace Garvidor.Tests.Mappers
{
    public class KRecordTests
    {
        // A K200/00 totals line: 18 characters of key, then eleven 10-character amounts
        // (9 digits with 2 implied decimals, the sign last).
        private static string TotalsLine(params string[] amounts)
        {
            return "K    201200    0  " + string.Concat(amounts.Select(a => a.PadLeft(9, '0') + (a == "500" ? "-" : " ")));
        }

        [Fact]
        public void GetK200_00Records_ReadsTheTotalsOfTheTotalsLineOnly()
        {
            string output90 = "K    101010    1  " + new string(' ', 110)
                + TotalsLine("12345", "0", "20000", "3050", "35395", "7079", "42474", "500", "34895", "6979", "41874");

            var records = new KRecord200_00TotalAmounts().getK200_00Records(output90);

            var totals = Assert.Single(records);
            Assert.Equal(123.45m, (decimal)totals.totalAmountSpareParts);
            Assert.Equal(200m, (decimal)totals.totalAmountLabor);
            Assert.Equal(-5m, (decimal)totals.totalAmountNewForOldDeduction);
            Assert.Equal(418.74m, (decimal)totals.totalAmountIncludingVAT);
        }

        [Fact]
        public void GetK420_00Records_ReadsAPositivePriceAndQuantityWithTheirBlankSign()
        {
            // a K420 part line: guide 0120, DR100 at 250.00 (blank sign last), quantity 1.00
            string line = ("K    201420    1     0120" + "DOOR".PadRight(20) + "DR100".PadRight(18) + "000025000 ").PadRight(115) + "00100 ";

            var part = Assert.Single(new KRecord420_00SpareParts().getK420_00Records(line.PadRight(128)));
            Assert.Equal("DR100", part.r420PartNumber);
            Assert.Equal(250m, (decimal)part.r420PartPrice);
            Assert.Equal(1m, (decimal)part.r420NeededQuantity);
        }
    }
}
