using System;
using System.Diagnostics;
using System.IO;
using Garvidor.Common;
using Garvidor.Enterprise.Common;
using Microsoft.Win32;
using Xunit;

namespace Garvidor.Tests.Common
{
    public class RegistryTraceEventLogTests
    {
        [Fact]
        public void EnterpriseConfig_ReadsItsCategoryKeyWithVariablesExpanded_AndFailsOnlyWhenAsked()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Garvidor\Enterprise\CurrentVersion\Logging"))
            {
                key.SetValue("LogRoot", "/var/log/garvidor");
                key.SetValue("LogPath", @"%LogRoot%/server");
                key.DeleteValue("LogLevel", false);
            }

            // not in App.config's appSettings, so BaseRegistryReader reads HKLM\Software\Garvidor\Enterprise\CurrentVersion\Logging
            Assert.Equal("/var/log/garvidor/server", EnterpriseConfig.GetStringValue(ConfigurationValue.LogPath, true));
            Assert.Null(EnterpriseConfig.GetStringValue(ConfigurationValue.LogLevel, false));
            Assert.ThrowsAny<Exception>(() => EnterpriseConfig.GetStringValue(ConfigurationValue.LogLevel, true));
        }

        private class RecordingListener : TraceListener
        {
            public readonly System.Text.StringBuilder Text = new System.Text.StringBuilder();
            public override void Write(string message) { Text.Append(message); }
            public override void WriteLine(string message) { Text.AppendLine(message); }
        }

        private static void TracedMethod(int count)
        {
            AxTrace.TraceEnter();
            AxTrace.TraceMessage("working on {0}", count);
            AxTrace.TraceExit("done");
        }

        [Fact]
        public void AxTrace_WritesEnterExitAndMessagesUpToItsLevel()
        {
            RecordingListener listener = new RecordingListener();
            Trace.Listeners.Add(listener);
            try
            {
                AxTrace.SetTraceLevel(TraceLevel.Verbose);
                TracedMethod(7);
                AxTrace.SetTraceLevel(TraceLevel.Warning);
                AxTrace.TraceMessage("not written");
                AxTrace.TraceWarning("disk low");
            }
            finally
            {
                AxTrace.SetTraceLevel(TraceLevel.Off);
                Trace.Listeners.Remove(listener);
            }
            string text = listener.Text.ToString();
            Assert.Contains("RegistryTraceEventLogTests.TracedMethod(", text);
            Assert.Contains("working on 7", text);
            Assert.Contains("done", text);
            Assert.Contains("disk low", text);
            Assert.DoesNotContain("not written", text);
        }

        [Fact]
        public void EventLogWriter_CreatesTheSourceAndWritesTheExceptionEntry()
        {
            // Mono keeps a local event log in this folder while the test runs (its default event log writes nowhere)
            string oldType = Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE");
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(Path.GetTempPath(), "garvidor-eventlog"));
            try
            {
                string source = "GarvidorTests" + Guid.NewGuid().ToString("N").Substring(0, 8);
                Guid session = Guid.NewGuid();
                Exception logged = new ConfigException("setting missing", new InvalidOperationException("inner"));

                Guid correlation = EventLogWriter.WriteToApplicationLogWithCorrelationId(session, source, logged, EventLogEntryType.Error, 17);

                Assert.True(EventLog.SourceExists(source));
                using (EventLog log = new EventLog("Application"))
                {
                    EventLogEntry entry = null;
                    foreach (EventLogEntry e in log.Entries)
                        if (e.Source == source)
                            entry = e;
                    Assert.NotNull(entry);
                    Assert.Equal(EventLogEntryType.Error, entry.EntryType);
                    Assert.Contains("<correlationid>" + correlation + "</correlationid>", entry.Message);
                    Assert.Contains("<sessionid>" + session + "</sessionid>", entry.Message);
                    Assert.Contains("<message>setting missing</message>", entry.Message);
                    Assert.Contains("<innerexception>System.InvalidOperationException: inner", entry.Message);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", oldType);
            }
        }
    }
}
