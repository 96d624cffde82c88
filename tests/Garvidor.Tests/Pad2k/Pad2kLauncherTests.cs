using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Entities;
using Newtonsoft.Json;
using TorsaVex;
using Xunit;
using ZendarexClaimsGold.ZendarexPad2kLauncher;

namespace Garvidor.Tests.Pad2k
{
    // The launcher runs as its own process, from its start, as GoldInterop starts it; the PAD2000
    // stand-in answers unlicensed, so its dialogs leave the assessment as it was.
    public class Pad2kLauncherTests : IDisposable
    {
        private readonly string temp = Path.Combine(Path.GetTempPath(), "pad2k-" + Guid.NewGuid().ToString("N"));

        public Pad2kLauncherTests()
        {
            Directory.CreateDirectory(Path.Combine(temp, "TempData"));
        }

        public void Dispose()
        {
            Directory.Delete(temp, true);
        }

        internal static AssessmentDocument SmallAssessment()
        {
            AssessmentDocument document = new AssessmentDocument();
            DamageEstimate estimate = (DamageEstimate)((Assessment)document.Root).AddAssociated("DamageEstimate");
            ((Model)estimate.AddAssociated("Model", typeof(FullModel))).ManufDatCode = "1234";
            Calculation calculation = (Calculation)estimate.AddAssociated("Calculation");
            ((ModelOption)calculation.AddAssociated("ModelOption")).Code = "AB";
            Repair repair = (Repair)estimate.AddAssociated("Repair");
            repair.GuideNumber = 7;
            repair.RepairMethod = RepairMethodEnum.Repair_I;
            repair.Description = "Bumper";
            ((SalvagePart)repair.AddAssociated("SalvagePart")).PartNumber = "P-1";
            ((SalvagePart)repair.AddAssociated("SalvagePart")).PartNumber = "P-2";
            return document;
        }

        internal static string AssessmentJson(AssessmentDocument document)
        {
            return JsonConvert.SerializeObject(Program.SerialiseAndCompressDocument(document)).Trim('"');
        }

        internal static Assessment ReadAssessment(string output)
        {
            string xml = (string)Garvidor.Common.Compression.UncompressAndDeserialise(JsonConvert.DeserializeObject<byte[]>(output));
            AssessmentDocument document = new AssessmentDocument();
            document.Root.LoadFromXml(xml);
            return (Assessment)document.Root;
        }

        private string RunLauncher(params string[] args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZendarexClaimsGold.ZendarexPad2kLauncher.exe");
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + string.Join("\" \"", args) + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.EnvironmentVariables["TMPDIR"] = temp;
            using (Process p = Process.Start(start))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        [Theory]
        [InlineData("1")]
        [InlineData("2")]
        [InlineData("3")]
        public void AssessmentDialogs_WriteTheAssessmentBack(string launcherType)
        {
            Assessment assessment = ReadAssessment(RunLauncher(launcherType, AssessmentJson(SmallAssessment()), "0"));

            Assert.Equal("1234", assessment.DamageEstimate.Model.ManufDatCode);
            Assert.Equal("AB", assessment.DamageEstimate.Calculation[0].ModelOption[0].Code);
            Assert.Equal(2, assessment.DamageEstimate.Repair[0].SalvagePart.Count);
        }

        [Theory]
        [InlineData("4", "1234|Maker")]
        [InlineData("5", "aW5wdXQ=")]
        public void DialogsWithAResult_PrintZeroWhenThePadGivesNone(string launcherType, string payload)
        {
            Assert.Equal("0", RunLauncher(launcherType, payload, "1"));
        }

        [Fact]
        public void MissingArgument_IsRefused()
        {
            Assert.Equal(string.Empty, RunLauncher("1", AssessmentJson(SmallAssessment())));
        }

        [Fact]
        public void NewSchema_ReadsThePayloadFromTheTempFile()
        {
            File.WriteAllText(Path.Combine(temp, "TempData", "tmp42.tmp"), AssessmentJson(SmallAssessment()));

            Assessment assessment = ReadAssessment(RunLauncher("1", "AssessmentBytesJson", "0", @"C:\Users\u\TempData\tmp42.tmp"));

            Assert.Equal("1234", assessment.DamageEstimate.Model.ManufDatCode);
        }

        [Fact]
        public void StoreSalvageParts_KeepsThePartsOfEachRepair()
        {
            SalvagePartSynchroniser synchroniser = new SalvagePartSynchroniser();
            synchroniser.StoreSalvageParts(SmallAssessment());

            SalvagePartDataObject[] parts = synchroniser.StoredSalvageParts.Single();
            Assert.Equal(new[] { "P-1", "P-2" }, parts.Select(p => p.PartNumber));
        }
    }

    [CollectionDefinition("ConfigManager", DisableParallelization = true)]
    public class ConfigManagerCollection
    {
    }

    // GoldInterop points ConfigManager at its own settings: it runs alone, and the settings are
    // loaded afresh after it.
    [Collection("ConfigManager")]
    public class GoldInteropTests
    {
        [Fact]
        public void GoldInterop_RunsTheLauncherAndRaisesOnClose()
        {
            MemorySettingsProvider settings = new MemorySettingsProvider();
            settings["ResponseHandlerUrl"] = "http://localhost:1/ResponseHandler.ashx?val={0}";
            ConfigManager.Reset(settings);
            GoldInterop interop = new GoldInterop();
            interop.AssessmentBytesJson = Pad2kLauncherTests.AssessmentJson(Pad2kLauncherTests.SmallAssessment());
            string url = null;
            interop.OnClose += delegate(string redirectUrl) { url = redirectUrl; };
            try
            {
                // On an error GoldInterop shows a message box, which nobody closes here.
                Thread launch = new Thread(interop.LaunchIdBlockCodeDialog) { IsBackground = true };
                launch.Start();
                Assert.True(launch.Join(TimeSpan.FromMinutes(1)), "GoldInterop is showing an error");
                interop.Close();
            }
            finally
            {
                ConfigManager.AppConfigFilePathOverride = null;
                ConfigManager.Reset(null);
            }

            Assert.Equal("1234", Pad2kLauncherTests.ReadAssessment(interop.PublicData).DamageEstimate.Model.ManufDatCode);
            Assert.Equal("http://localhost:1/ResponseHandler.ashx?val=" + interop.PublicData, url);
        }
    }
}
