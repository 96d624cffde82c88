using Garvidor.Common;
using Xunit;

namespace Garvidor.Tests.Common
{
    public class DataConversionsTests
    {
        [Fact]
        public void AxVersionNumberStringToInt_OrdersVersionsWithFourDigitBuildNumbers()
        {
            Assert.True(DataConversions.AxVersionNumberStringToInt("1.2.1234.5") < DataConversions.AxVersionNumberStringToInt("1.3.0.0"));
            Assert.True(DataConversions.AxVersionNumberStringToInt("10.0.12345.0") > DataConversions.AxVersionNumberStringToInt("9.9.9.9"));
        }
    }
}
