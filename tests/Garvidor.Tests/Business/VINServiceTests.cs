using System.IO;
using System.Net;
using System.Net.Sockets;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Entities;
using VINWebService;
using Xunit;

namespace Garvidor.Tests.Business
{
    public class VINServiceTests
    {
        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Fact]
        public void LookupVIN_GivesTheVehicleOfAGoodVinAndTheCodeOfABadOne()
        {
            string vehicles = Path.GetTempFileName();
            File.WriteAllText(vehicles, "WVWZZZ1JZXW000001|Maker|Golf|1.6 SE|AC,ABS\n");
            try
            {
                using (VinServer server = new VinServer(FreePort(), vehicles))
                {
                    VINService service = new VINService(server.BaseUrl + "belufrance.asmx", "user", "secret");

                    VINResult good = service.LookupVIN("WVWZZZ1JZXW000001");
                    Assert.Equal(VINResultCode.OK, good.ResultCode);
                    Assert.Equal(MatchTypeEnum.VINComplete, good.MatchType);
                    Assert.Equal("Maker", good.Manufacturer);
                    Assert.Equal("1.6 SE", good.SubModel);

                    VINResult bad = service.LookupVIN("WVWZZZ1JZ");
                    Assert.Equal(VINResultCode.InvalidNumberOfDigits, bad.ResultCode);
                    Assert.Equal(MatchTypeEnum.NoMatch, bad.MatchType);
                    Assert.Equal("NOT_17_DIGIT", bad.Message);
                }
            }
            finally
            {
                File.Delete(vehicles);
            }
        }
    }
}
