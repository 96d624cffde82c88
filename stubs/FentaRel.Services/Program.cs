// Starts the FentaRel Sync and Download services stand-in on loopback:
//   FentaRel.Services.exe <files folder> [port]
// The Sync service answers at http://127.0.0.1:<port>/SyncService.svc and the Download service at
// http://127.0.0.1:<port + 1>/DownloadService.svc (one host a port: Mono's HTTP listener loses
// requests when two endpoints share one). It serves until Enter is pressed or the process ends.
using System;
using System.Configuration;
using System.ServiceModel;
using System.Threading;

namespace FentaRel.Services
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 1 ? int.Parse(args[1]) : 8731;
            var service = new FentaRelService(args[0], ConfigurationManager.AppSettings);
            var binding = new BasicHttpBinding {MaxReceivedMessageSize = 16777216};
            using (var syncHost = new ServiceHost(service, new Uri(string.Format("http://127.0.0.1:{0}/", port))))
            using (var downloadHost = new ServiceHost(service, new Uri(string.Format("http://127.0.0.1:{0}/", port + 1))))
            {
                syncHost.AddServiceEndpoint(typeof (ISyncService), binding, "SyncService.svc");
                downloadHost.AddServiceEndpoint(typeof (IDownloadService), binding, "DownloadService.svc");
                syncHost.Open();
                downloadHost.Open();
                Console.WriteLine("FentaRel services at {0}SyncService.svc and {1}DownloadService.svc", syncHost.BaseAddresses[0], downloadHost.BaseAddresses[0]);
                if (Console.In.Read() < 0)
                {
                    Thread.Sleep(Timeout.Infinite);
                }
            }
        }
    }
}
