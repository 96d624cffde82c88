// Stand-in for the VIN look-up web service (belufrance, SOAP namespace http://vehicle-id.example/),
// an outside decoding service that can't be had. It listens on loopback and answers GetVinResult
// from a text file of known vehicles, one a line: VIN|manufacturer|model|submodel|model options.
// A VIN that is not 17 characters gives rc 01124, one with a character other than A-Z (without
// I, O, Q) or 0-9 gives 01123, an unknown one 01103, a known one 00000 with its vehicle.
// Start: VINWebService.exe [port] [file], default 8093 and <temp>/vin/vehicles.txt.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Garvidor.Enterprise.Business.VINWebService;
using StandIn;

namespace VINWebService
{
    public sealed class VinServer : IDisposable
    {
        private readonly SoapEndpoint endpoint;
        private readonly string dataFile;

        public VinServer(int port, string dataFile)
        {
            this.dataFile = dataFile;
            BaseUrl = string.Format("http://localhost:{0}/VIN/", port);
            endpoint = new SoapEndpoint(BaseUrl, this, "http://vehicle-id.example/");
        }

        /// <summary>The address to give the client as VINSvcUrl.</summary>
        public string BaseUrl { get; private set; }

        private static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8093;
            string file = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "vin", "vehicles.txt");
            using (VinServer server = new VinServer(port, file))
            {
                Console.WriteLine("VIN stand-in at " + server.BaseUrl + ", vehicles from " + file);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }

        public Vinresult GetVinResult(string username, string password, string vin, string cc, string lc)
        {
            Vinresult result = new Vinresult { vin = vin, version = "1" };
            if (vin == null || vin.Length != 17)
                result.rc = "01124";
            else if (!Regex.IsMatch(vin, "^[A-HJ-NPR-Z0-9]{17}$"))
                result.rc = "01123";
            else
            {
                string[] vehicle = File.Exists(dataFile)
                    ? File.ReadAllLines(dataFile).Select(line => line.Split('|')).FirstOrDefault(fields => fields.Length >= 5 && fields[0] == vin)
                    : null;
                result.rc = vehicle == null ? "01103" : "00000";
                if (vehicle != null)
                {
                    result.mf = vehicle[1];
                    result.md = vehicle[2];
                    result.sm = vehicle[3];
                    result.mos = vehicle[4];
                }
            }
            return result;
        }

        public void Dispose()
        {
            endpoint.Dispose();
        }
    }
}
