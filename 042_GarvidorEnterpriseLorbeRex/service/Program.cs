using System;
using System.Collections.Generic;
using System.Configuration;
using Garvidor.Architectural.ServiceShell.Core;

namespace Garvidor.Enterprise.LorbeRex
{
    /// <summary>
    /// The LorbeRex bridge service: creates the configured number of each bridge thread (appSettings
    /// QueueConnectionThreads and DataImporterThreads), starts them, and stops them on request (the line
    /// "stop", the end of the input, or Ctrl+C), waiting for each to finish.
    /// </summary>
    internal static class Program
    {
        private const string SERVICE_NAME = "LorbeRexBridge";

        private static int Main(string[] args)
        {
            List<IMonitoredThread> threads = new List<IMonitoredThread>();
            AddThreads(threads, "QueueConnectionThreads", () => new QueueConnectionThread());
            AddThreads(threads, "DataImporterThreads", () => new DataImporterThread());

            // queue jobs still held by this machine from an earlier run are handed out again
            SchedulerService.ResetSchedulesForMachine(Environment.MachineName);

            foreach (IMonitoredThread thread in threads)
                thread.StartThread();
            Console.WriteLine("{0} started {1} threads.", SERVICE_NAME, threads.Count);

            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; Stop(threads); };
            string line;
            while ((line = Console.ReadLine()) != null && !line.Trim().Equals("stop", StringComparison.OrdinalIgnoreCase))
            {
                foreach (IMonitoredThread thread in threads)
                    Console.WriteLine("{0} {1}: {2}", thread.ThreadName, thread.ThreadNumber, thread.CurrentStatus.LastAction);
            }

            Stop(threads);
            Console.WriteLine("{0} stopped.", SERVICE_NAME);
            return 0;
        }

        private static void AddThreads(List<IMonitoredThread> threads, string setting, Func<IMonitoredThread> create)
        {
            int count = int.Parse(ConfigurationManager.AppSettings[setting] ?? "1");
            for (int i = 0; i < count; i++)
            {
                IMonitoredThread thread = create();
                thread.ThreadNumber = i;
                thread.ServiceName = SERVICE_NAME;
                threads.Add(thread);
            }
        }

        private static void Stop(List<IMonitoredThread> threads)
        {
            foreach (IMonitoredThread thread in threads)
                thread.StopThread();
            foreach (IMonitoredThread thread in threads)
                thread.Join();
        }
    }
}
