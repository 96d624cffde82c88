/*
 * Exposes a COM object that a host fills with string properties before calling one of its methods.
 * The host then reads the results back from PublicData and Success. Each Launch method runs the
 * launcher executable that sits beside this DLL, hidden and with standard output redirected. It
 * passes a launcher-type number, a payload and the ReadOnly flag, and waits for all of the
 * launcher's output, which becomes PublicData. Payloads longer than 2047 characters are written to
 * a temporary file that is deleted afterwards. DownloadModel picks a graphic mode from
 * configuration and the Use3D property before downloading model files. Close hands PublicData to
 * the host through the OnClose event as part of a response URL.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.Configuration;

using System.Runtime.InteropServices;

using System.Windows.Forms;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Win32;

using System.Reflection;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using System.Threading;
using System.Globalization;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Net.Mail;
using ZendarexClaimsGold.ZendarexLogManager;

namespace TorsaVex
{
    /// <summary>
    /// The event source interface lets COM clients receive OnClose, and AutoDual exposes a dual
    /// interface for both late-bound and early-bound callers. RegisterClass and UnregisterClass
    /// edit the registry entries kept under this fixed Guid.
    /// </summary>
    [ComSourceInterfaces(typeof(ControlEvents))]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("FF5932CB-B630-4537-B350-DA8ADBCDCB1A")]
    [ProgId("TorsaVex.GoldInterop")]
    [ComVisible(true)]
    public class GoldInterop
    {

        /// <summary>
        /// Derives the folder from CodeBase rather than Location, so it names the folder the DLL
        /// was loaded from even when the runtime runs a shadow copy. Every Launch method and
        /// SwitchMaintenanceRepairerLic build their paths from it.
        /// </summary>
        public static string AssemblyDirectory
        {
            get
            {
                string codeBase = Assembly.GetExecutingAssembly().CodeBase;
                // CodeBase is a file URI, so its path is still escaped (a space appears as %20);
                // unescaping it gives a usable file-system path before the file name is stripped.
                UriBuilder uri = new UriBuilder(codeBase);
                string path = Uri.UnescapeDataString(uri.Path);
                return Path.GetDirectoryName(path);
            }
        }

        /// <summary>
        /// Carries the response URL that Close builds; hosts subscribe through the COM event
        /// interface declared on the class.
        /// </summary>
        public delegate void ControlEventHandler(string redirectUrl);
        public event ControlEventHandler OnClose;

        /// <summary>
        /// Holds whatever the launcher wrote to standard output. Each launch first resets it to
        /// "0", so "0" is what remains if the launcher cannot be started or the launch throws.
        /// </summary>
        [ComVisible(true)]
        public string PublicData
        { get
        {
            return this.publicData;
        }
            set
            {
                this.publicData = value;
            }
        }


        /// <summary>
        /// Passed unchanged to DoModelFilesDownload as the model to fetch.
        /// </summary>
        [ComVisible(true)]
        public string ModelToDownload
        {
            get
            {
                return this.modelToDownload;
            }
            set
            {
                this.modelToDownload = value;
            }
        }

        /// <summary>
        /// Must hold a GUID string: both download methods call Guid.Parse on it, so the default
        /// empty value throws FormatException, which ends in the error message box.
        /// </summary>
        [ComVisible(true)]
        public string UserOBID
        {
            get
            {
                return this.userOBID;
            }
            set
            {
                this.userOBID = value;
            }
        }



        [ComVisible(true)]
        public string CompanyCode
        {
            get
            {
                return this.companyCode;
            }
            set
            {
                this.companyCode = value;
            }
        }

        [ComVisible(true)]
        public string UserName
        {
            get
            {
                return this.userName;
            }

            set
            {
                this.userName = value;
            }
        }

        /// <summary>
        /// Placed verbatim on the launcher's command line as the second argument, unless it is
        /// longer than 2047 characters; then it goes to a temporary file with its double quotes
        /// stripped.
        /// </summary>
        [ComVisible(true)]
        public string AssessmentBytesJson
        {
            get
            {
                return this.assessmentBytesJson;
            }

            set
            {
                this.assessmentBytesJson = value;
            }
        }

        
        /// <summary>
        /// A "0"/"1" string. In LaunchZendarexGraphicsByInputFile and LaunchModelOptionByModelCode
        /// it becomes "1" when the output is anything but exactly "0". In the download methods it
        /// becomes "0" when the download count is positive and "1" otherwise.
        /// </summary>
        [ComVisible(true)]
        public string  Success
        {
            get
            {
                return this.success;
            }

            set
            {
                this.success = value;
            }
        }

        /// <summary>
        /// Appended as the last fixed argument of every launch; its default is "0".
        /// </summary>
        [ComVisible(true)]
        public string ReadOnly
        {
            get
            {
                return this.readOnly;
            }
            set
            {
                this.readOnly = value;
            }
        }

        /// <summary>
        /// Replaces the Use3DGraphic configuration value in DownloadModel only; DownloadModel1
        /// reads the configuration and ignores this property.
        /// </summary>
        [ComVisible(true)]
        public bool Use3D
        {
            get
            {
                return use3D;
            }

            set
            {
                this.use3D = value;
            }
        }

        [ComVisible(true)]

        public string AssessmentBytesFile
        {
            get
            {
                return this.assessmentBytesFile;
            }
            set
            {
                this.assessmentBytesFile = value;
            }
        }

        /// <summary>
        /// Joined with ManufacturerName as "code|name" inside double quotes, so both travel as one
        /// launcher argument; for example "X1" and "Some Name" become "X1|Some Name" in quotes.
        /// </summary>
        [ComVisible(true)]
        public string ManufDatCode
        {
            get
            {
                return manufDatCode;
            }

            set
            {
                this.manufDatCode = value;
            }
        }

        [ComVisible(true)]
        public string ManufacturerName
        {
            get
            {
                return manufacturerName;
            }

            set
            {
                this.manufacturerName = value;
            }
        }

        /// <summary>
        /// Passed inline as the second launcher argument whatever its length; unlike
        /// AssessmentBytesJson, it is never moved to a file.
        /// </summary>
        [ComVisible(true)]
        public string InputFileJson
        {
            get
            {
                return inputFileJson;
            }
            set
            {
                inputFileJson = value;
            }
        }

        /// <summary>
        /// Only the value "1" selects the maintenance licence variant, and only when AssessmentType
        /// maps to ServiceMaintenanceRepair.
        /// </summary>
        [ComVisible(true)]
        public string HasSMR
        {
            get
            {
                return hasSMR;
            }
            set
            {
                hasSMR = value;
            }
        }

        /// <summary>
        /// Cast directly to AssessmentTypeEnum in SwitchMaintenanceRepairerLic; any value that does
        /// not match ServiceMaintenanceRepair takes the default branch.
        /// </summary>
        [ComVisible(true)]
        public int AssessmentType
        {
            get
            {
                return assessmentType;
            }
            set
            {
                assessmentType = value;
            }
        }

        /// <summary>
        /// Every LogWritter call in the class passes these two names, so all methods log to the
        /// same folder and file.
        /// </summary>
        private string appLogDirName = "ZendarexClaimsGoldInterop";
        private string appLogFileName = "Interoplog.log";

        private string publicData = "Empty";

        //DOWNLOAD MODEL
        private string modelToDownload = string.Empty;
        private string userOBID = string.Empty ;
        private string companyCode = string.Empty ;
        private string userName = string.Empty;

        private string assessmentBytesJson = string.Empty;

        /// <summary>
        /// Success, ReadOnly and HasSMR are "0"/"1" strings rather than booleans, which keeps them
        /// as plain strings for COM hosts and lets ReadOnly go straight onto the command line.
        /// </summary>
        private string success = "0";
        private string readOnly = "0";
        /// <summary>
        /// Defaults to true, so DownloadModel chooses a 3D mode unless the host sets this to false
        /// first.
        /// </summary>
        private bool use3D = true;
        private string assessmentBytesFile = string.Empty;

        private string manufDatCode = string.Empty;
        private string manufacturerName = string.Empty;

        private string inputFileJson = string.Empty;
        private string hasSMR = "0";
        private int assessmentType = 0;


        /// <summary>
        /// Constructor
        /// </summary>
        public GoldInterop()
        {
         
        }

        [ComVisible(true)]

        public void LaunchModelOptionSelection()
        {
            LogWritter.WriteMessage("LaunchModelOptionSelection",  appLogDirName,  appLogFileName);

            string jsonFilePath = string.Empty;
            try
            {
                // Resets the result before anything can fail, so a failed launch leaves "0"
                // instead of output from an earlier call.
                this.PublicData = "0";
                // Points ConfigManager at the .config file beside this DLL (for example
                // C:\x\TorsaVex.dll becomes C:\x\TorsaVex.dll.config). The override must be set
                // before any configuration read.
                ConfigManager.AppConfigFilePathOverride = string.Format("{0}.config", Assembly.GetExecutingAssembly().Location);
                LogWritter.WriteMessage("ConfigManager.AppConfigFilePathOverride = " + ConfigManager.AppConfigFilePathOverride, appLogDirName, appLogFileName);

                string exePath = System.IO.Path.Combine(AssemblyDirectory, "ZendarexClaimsGold.ZendarexPad2kLauncher.exe");
                LogWritter.WriteMessage("exePath = " + exePath, appLogDirName, appLogFileName);

                LogWritter.WriteMessage(string.Format("length AssessmentBytesJson = {0}", this.AssessmentBytesJson.Length), appLogDirName, appLogFileName);
                // The three arguments are separated by single spaces and the JSON is not quoted,
                // so the launcher receives the type number, the payload and the flag in that
                // order.
                string args = string.Format("{0} {1} {2}", Convert.ToInt32(EnumZendarexPad2kLauncherType.CarEquipment).ToString(), this.AssessmentBytesJson, this.ReadOnly);

                // For payloads of 2048 characters or more, the second argument becomes the literal
                // marker "AssessmentBytesJson" and the file path is added as a fourth argument. If
                // the file could not be written, the path is empty and the inline arguments are
                // kept.
                if (this.AssessmentBytesJson.Length > 2047)
                {
                    WriteZendarexGraphicsParamsToFile(this.assessmentBytesJson, out jsonFilePath);

                    LogWritter.WriteMessage("LaunchZendarexGraphics file = " + jsonFilePath, appLogDirName, appLogFileName);
                    if (!string.IsNullOrEmpty(jsonFilePath))
                        args = string.Format("{0} {1} {2} {3}", Convert.ToInt32(EnumZendarexPad2kLauncherType.CarEquipment).ToString(), "AssessmentBytesJson", this.ReadOnly, jsonFilePath);
                }

                LogWritter.WriteMessage("args = " + args, appLogDirName, appLogFileName);

                // Redirecting standard output requires UseShellExecute to be false. CreateNoWindow
                // and the hidden window style stop a console window from appearing over the host.
                ProcessStartInfo start = new ProcessStartInfo(exePath, args);
                start.RedirectStandardOutput = true;
                start.WindowStyle = ProcessWindowStyle.Hidden;
                start.UseShellExecute = false;
                start.CreateNoWindow = true;

                Process p = Process.Start(start);

                // ReadToEnd blocks until the launcher closes its output, which normally happens
                // when it exits, so this COM call lasts as long as the launcher's own UI. The
                // output, including any trailing newline, is stored unchanged.
                this.PublicData = p.StandardOutput.ReadToEnd();
                LogWritter.WriteMessage("PublicData = " + this.PublicData, appLogDirName, appLogFileName);
            }
            catch (Exception ex1)
            {
                // Errors are logged and shown in a message box but not rethrown, so the COM caller
                // sees a normal return with PublicData still "0".
                LogWritter.WriteMessage("error = " + ex1.Message, appLogDirName, appLogFileName);
                LogWritter.WriteMessage("error = " + ex1.Message, appLogDirName, appLogFileName);
                MessageBox.Show(ex1.Message + ex1.StackTrace + ex1.InnerException);
            }
            finally
            {
                // Runs on success and on failure. With an empty path, File.Exists is false and
                // nothing is deleted.
                DeleteZendarexGraphicAssessmentFile(jsonFilePath);
            }

            LogWritter.WriteMessage("LaunchModelOptionSelection finish", appLogDirName, appLogFileName);
        }

        /// <summary>
        /// Follows the same steps as LaunchModelOptionSelection with the graphics launcher type. It
        /// first puts the licence file that matches AssessmentType and HasSMR in place.
        /// </summary>
        [ComVisible(true)]
        public void LaunchZendarexGraphics()
        {
            LogWritter.WriteMessage("LaunchZendarexGraphics", appLogDirName, appLogFileName);

            string jsonFilePath = string.Empty;

            try
            {
                this.PublicData = "0";
                LogWritter.WriteMessage("SwitchMaintenanceRepairerLic", appLogDirName, appLogFileName);
                // Must come before Process.Start so the launcher finds the chosen licence already
                // in place. If the assembly path lacks "ActiveX", this throws and the launch is
                // skipped.
                SwitchMaintenanceRepairerLic();

                ConfigManager.AppConfigFilePathOverride = string.Format("{0}.config", Assembly.GetExecutingAssembly().Location);

                string exePath = System.IO.Path.Combine(AssemblyDirectory, "ZendarexClaimsGold.ZendarexPad2kLauncher.exe");
                LogWritter.WriteMessage(string.Format("exePath = {0}", exePath), appLogDirName, appLogFileName);

                LogWritter.WriteMessage(string.Format("length AssessmentBytesJson = {0}", this.AssessmentBytesJson.Length), appLogDirName, appLogFileName);
                string args = string.Format("{0} {1} {2}", Convert.ToInt32(EnumZendarexPad2kLauncherType.ZendarexGraphics).ToString(), this.AssessmentBytesJson, this.ReadOnly);

                if (this.AssessmentBytesJson.Length > 2047)
                {
                    WriteZendarexGraphicsParamsToFile(this.assessmentBytesJson, out jsonFilePath);

                    LogWritter.WriteMessage("LaunchZendarexGraphics file = " + jsonFilePath, appLogDirName, appLogFileName);
                    if (!string.IsNullOrEmpty(jsonFilePath))
                        args = string.Format("{0} {1} {2} {3}", Convert.ToInt32(EnumZendarexPad2kLauncherType.ZendarexGraphics).ToString(), "AssessmentBytesJson", this.ReadOnly, jsonFilePath);
                }

                LogWritter.WriteMessage("args = " + args, appLogDirName, appLogFileName);

                ProcessStartInfo start = new ProcessStartInfo(exePath, args);
                start.RedirectStandardOutput = true;
                start.WindowStyle = ProcessWindowStyle.Hidden;
                start.UseShellExecute = false;
                start.CreateNoWindow = true;

                Process p = Process.Start(start);

                this.PublicData = p.StandardOutput.ReadToEnd();
                LogWritter.WriteMessage("PublicData = " + this.PublicData, appLogDirName, appLogFileName);

            }
            catch (Exception ex1)
            {
                LogWritter.WriteMessage("error = " + ex1.Message, appLogDirName, appLogFileName);
                LogWritter.WriteMessage("error = " + ex1.StackTrace, appLogDirName, appLogFileName);
                MessageBox.Show(ex1.Message + ex1.StackTrace + ex1.InnerException);
            }
            finally
            {
                // Delete File
                DeleteZendarexGraphicAssessmentFile(jsonFilePath);
            }
        }

        /// <summary>
        /// Launches in input-file mode. InputFileJson always goes inline, and Success is derived
        /// from the launcher's output.
        /// </summary>
        [ComVisible(true)]
        public void LaunchZendarexGraphicsByInputFile()
        {
            LogWritter.WriteMessage("LaunchZendarexGraphicsByInputFile", appLogDirName, appLogFileName);

            try
            {
                this.PublicData = "0";
                this.Success = "0";
                ConfigManager.AppConfigFilePathOverride = string.Format("{0}.config", Assembly.GetExecutingAssembly().Location);

                string exePath = System.IO.Path.Combine(AssemblyDirectory, "ZendarexClaimsGold.ZendarexPad2kLauncher.exe");
                LogWritter.WriteMessage("exePath = " + exePath, appLogDirName, appLogFileName);

                string args = string.Format("{0} {1} {2}", Convert.ToInt32(EnumZendarexPad2kLauncherType.ZendarexGraphicsInputFile).ToString(), this.InputFileJson, this.ReadOnly);

                LogWritter.WriteMessage("args = " + args, appLogDirName, appLogFileName);

                ProcessStartInfo start = new ProcessStartInfo(exePath, args);
                start.RedirectStandardOutput = true;
                start.WindowStyle = ProcessWindowStyle.Hidden;
                start.UseShellExecute = false;
                start.CreateNoWindow = true;

                Process p = Process.Start(start);
                this.PublicData = p.StandardOutput.ReadToEnd();

                // The comparison is exact: output "0" gives Success "0", while "0" followed by a
                // newline, or empty output, gives "1".
                if (this.PublicData == "0")
                {
                    this.Success = "0";
                }
                else {
                    this.Success = "1";
                }

                LogWritter.WriteMessage("PublicData = " + this.PublicData, appLogDirName, appLogFileName);
            }
            catch (Exception ex1)
            {
                LogWritter.WriteMessage("error = " + ex1.Message, appLogDirName, appLogFileName);
                LogWritter.WriteMessage("error = " + ex1.StackTrace, appLogDirName, appLogFileName);
                MessageBox.Show(ex1.Message + ex1.StackTrace + ex1.InnerException);
            }
        }

        /// <summary>
        /// Same file-spill and cleanup pattern as the other launches, with the IdBlockCodeDialog
        /// launcher type.
        /// </summary>
        [ComVisible(true)]
        public void LaunchIdBlockCodeDialog()
        {
            LogWritter.WriteMessage("LaunchIdBlockCodeDialog", appLogDirName, appLogFileName);

            string jsonFilePath = string.Empty;
            try
            {
                this.PublicData = "0";
                ConfigManager.AppConfigFilePathOverride = string.Format("{0}.config", Assembly.GetExecutingAssembly().Location);

                string exePath = System.IO.Path.Combine(AssemblyDirectory, "ZendarexClaimsGold.ZendarexPad2kLauncher.exe");
                LogWritter.WriteMessage("exePath = " + exePath, appLogDirName, appLogFileName);

                LogWritter.WriteMessage(string.Format("length AssessmentBytesJson = {0}", this.AssessmentBytesJson.Length), appLogDirName, appLogFileName);
                string args = string.Format("{0} {1} {2}", Convert.ToInt32(EnumZendarexPad2kLauncherType.IdBlockCodeDialog).ToString(), this.AssessmentBytesJson, this.ReadOnly);

                if (this.AssessmentBytesJson.Length > 2047)
                {
                    WriteZendarexGraphicsParamsToFile(this.assessmentBytesJson, out jsonFilePath);

                    LogWritter.WriteMessage("LaunchIdBlockCodeDialog file = " + jsonFilePath, appLogDirName, appLogFileName);
                    if (!string.IsNullOrEmpty(jsonFilePath))
                        args = string.Format("{0} {1} {2} {3}", Convert.ToInt32(EnumZendarexPad2kLauncherType.IdBlockCodeDialog).ToString(), "AssessmentBytesJson", this.ReadOnly, jsonFilePath);
                }

                LogWritter.WriteMessage("args = " + args, appLogDirName, appLogFileName);

                ProcessStartInfo start = new ProcessStartInfo(exePath, args);
                start.RedirectStandardOutput = true;
                start.WindowStyle = ProcessWindowStyle.Hidden;
                start.UseShellExecute = false;
                start.CreateNoWindow = true;

                Process p = Process.Start(start);

                this.PublicData = p.StandardOutput.ReadToEnd();
                LogWritter.WriteMessage("PublicData = " + this.PublicData, appLogDirName, appLogFileName);
            }
            catch (Exception ex1)
            {
                LogWritter.WriteMessage("error = " + ex1.Message, appLogDirName, appLogFileName);
                LogWritter.WriteMessage("error = " + ex1.StackTrace, appLogDirName, appLogFileName);
                MessageBox.Show(ex1.Message + ex1.StackTrace + ex1.InnerException);
            }
            finally
            {
                DeleteZendarexGraphicAssessmentFile(jsonFilePath);
            }
        }

        [ComVisible(true)]
        public void LaunchModelOptionByModelCode()
        {
            LogWritter.WriteMessage("LaunchModelOptionByModelCode", appLogDirName, appLogFileName);
            try
            {
                this.PublicData = "0";
                this.Success = "0";
                ConfigManager.AppConfigFilePathOverride = string.Format("{0}.config", Assembly.GetExecutingAssembly().Location);

                string exePath = System.IO.Path.Combine(AssemblyDirectory, "ZendarexClaimsGold.ZendarexPad2kLauncher.exe");
                LogWritter.WriteMessage("exePath = " + exePath, appLogDirName, appLogFileName);

                // With ManufDatCode "X1", ManufacturerName "Name" and ReadOnly "0", the arguments
                // are the type number, then "X1|Name" in double quotes, then 0.
                string args = string.Format("{0} {1} {2}", Convert.ToInt32(EnumZendarexPad2kLauncherType.CarEquipmentModelCode).ToString(), string.Format("\"{0}|{1}\"", this.ManufDatCode, this.ManufacturerName), this.ReadOnly);
                LogWritter.WriteMessage("args = " + args, appLogDirName, appLogFileName);

                ProcessStartInfo start = new ProcessStartInfo(exePath, args);
                start.RedirectStandardOutput = true;
                start.WindowStyle = ProcessWindowStyle.Hidden;
                start.UseShellExecute = false;
                start.CreateNoWindow = true;

                Process p = Process.Start(start);
                this.PublicData = p.StandardOutput.ReadToEnd();
                // As in the input-file launch, only output that is exactly "0" counts as failure.
                if (this.PublicData == "0")
                {
                    this.Success = "0";
                }
                else
                {
                    this.Success = "1";
                }

                LogWritter.WriteMessage("PublicData = " + this.PublicData, appLogDirName, appLogFileName);
            }
            catch (Exception ex1)
            {
                LogWritter.WriteMessage("error = " + ex1.Message, appLogDirName, appLogFileName);
                LogWritter.WriteMessage("error = " + ex1.StackTrace, appLogDirName, appLogFileName);
                MessageBox.Show(ex1.Message + ex1.StackTrace + ex1.InnerException);
            }
            LogWritter.WriteMessage("LaunchModelOptionSelection finish", appLogDirName, appLogFileName);
        }

        

        /// <summary>
        /// Decompresses the bytes to an XML string and writes it through a StreamWriter into a
        /// memory stream. It then builds a docType instance and loads it from that stream. docType
        /// must derive from EntityDocument and have a public parameterless constructor, or the
        /// creation or the cast throws.
        /// </summary>
        private static EntityDocument UncompressAndDeserialiseDocument(Type docType, byte[] compressedData)
        {
            string docVersionFreeXml = (string)Compression.UncompressAndDeserialise(compressedData);

            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (StreamWriter writer = new StreamWriter(memoryStream))
                {
                    writer.Write(docVersionFreeXml);
                    writer.Flush();

                    // Rewinds after writing; without this, Load would start reading at the end of
                    // the stream and find no content.
                    memoryStream.Seek(0, SeekOrigin.Begin);

                    XmlPersistence persistence = new XmlPersistence(memoryStream);

                    EntityDocument document = (EntityDocument)Activator.CreateInstance(docType);

                    // Sets invariant culture so numbers and dates in the XML parse the same on any
                    // machine. The change is not undone and stays on the calling thread.
                    Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                    document.Load(persistence, memoryStream);
                    memoryStream.Close();

                    return document;
                }
            }
        }

        [ComVisible(true)]
        public void Close()
        {
            // Builds the URL from the ResponseHandlerUrl setting, or a built-in default template,
            // by putting PublicData in place of {0} unencoded. For example, the template
            // "...?val={0}" with PublicData "abc" gives "...?val=abc".
            if (OnClose != null)
            {
                OnClose(string.Format(ConfigManager.Get("ResponseHandlerUrl", "http://localhost:1732/integracao/ResponseHandler.ashx?val={0}"), PublicData));
            }
            else
            {
                MessageBox.Show("No Event Attached");
            }
        }

        [ComVisible(true)]
        public void DownloadModel()
        {
            LogWritter.WriteMessage("DownloadModel()", appLogDirName, appLogFileName);
            try
            {
                ConfigManager.AppConfigFilePathOverride = string.Format("{0}.config", Assembly.GetExecutingAssembly().Location);

                // The configuration value read here is overwritten on the next line by the Use3D
                // property; only UseIREModule actually comes from configuration.
                bool Use3DGraphic = ConfigManager.GetBoolean("Use3DGraphic", false);
                bool UseIREModule = ConfigManager.GetBoolean("UseIREModule", false);
                Use3DGraphic = this.use3D;

                // The four cases are: 3D with IRE gives Graphic3DIRE, 3D alone gives Graphic3D,
                // IRE alone gives Graphic2DIRE, and neither gives Photo2D.
                ModelGraphicEnum modelgraphicEnum = ModelGraphicEnum.Photo2D;
                if (Use3DGraphic)
                {
                    if (UseIREModule)
                    {
                        modelgraphicEnum = ModelGraphicEnum.Graphic3DIRE;
                    }
                    else
                    {
                        modelgraphicEnum = ModelGraphicEnum.Graphic3D;
                    }
                }
                else
                {
                    if (UseIREModule)
                    {
                        modelgraphicEnum = ModelGraphicEnum.Graphic2DIRE;
                    }
                    else
                    {
                        modelgraphicEnum = ModelGraphicEnum.Photo2D;
                    }
                }

                LogWritter.WriteMessage("FentaRel(modelgraphicEnum, Guid.Parse(UserOBID), UserName, CompanyCode, udaNetDownLoader.RunModes.Normal)", appLogDirName, appLogFileName);
                LogWritter.WriteMessage("modelgraphicEnum = " + modelgraphicEnum.ToString(), appLogDirName, appLogFileName);
                // This is the first Guid.Parse, so a malformed UserOBID throws here, before the
                // downloader is created, and goes to the catch.
                LogWritter.WriteMessage("Guid.Parse(UserOBID) = " +Guid.Parse(UserOBID).ToString(), appLogDirName, appLogFileName);
                LogWritter.WriteMessage("UserName = " + UserName, appLogDirName, appLogFileName);
                LogWritter.WriteMessage("CompanyCode = " + CompanyCode, appLogDirName, appLogFileName);
                LogWritter.WriteMessage("FentaRel.RunModes.Normal", appLogDirName, appLogFileName);
                LogWritter.WriteMessage("ModelToDownload = " + ModelToDownload, appLogDirName, appLogFileName);

                FentaRel udaNetDownLoader = new FentaRel(modelgraphicEnum, Guid.Parse(UserOBID), UserName, CompanyCode, FentaRel.RunModes.Normal);
                int Result = udaNetDownLoader.DoModelFilesDownload(ModelToDownload);
                LogWritter.WriteMessage("Download Result = "+Result.ToString(), appLogDirName, appLogFileName);
                // A positive count such as 3 sets Success to "0"; zero or a negative count sets
                // "1".
                if (Result > 0)
                {
                    this.Success = "0";
                }
                else
                {
                    this.Success = "1";
                }
            }
            catch (Exception ex1)
            {
                LogWritter.WriteMessage("error = " + ex1.Message, appLogDirName, appLogFileName);
                LogWritter.WriteMessage("error = " + ex1.StackTrace, appLogDirName, appLogFileName);
                MessageBox.Show(ex1.Message + ex1.StackTrace + ex1.InnerException);
            }
        }

        /// <summary>
        /// Same mode selection and download as DownloadModel, but Use3DGraphic comes from
        /// configuration instead of the Use3D property. It writes no log, and errors only reach the
        /// message box.
        /// </summary>
        [ComVisible(true)]
        public void DownloadModel1()
        {
            try
            {
                ConfigManager.AppConfigFilePathOverride = string.Format("{0}.config", Assembly.GetExecutingAssembly().Location);

                bool Use3DGraphic = ConfigManager.GetBoolean("Use3DGraphic", false);
                bool UseIREModule = ConfigManager.GetBoolean("UseIREModule", false);

                ModelGraphicEnum modelgraphicEnum = ModelGraphicEnum.Photo2D;
                if (Use3DGraphic)
                {
                    if (UseIREModule)
                    {
                        modelgraphicEnum = ModelGraphicEnum.Graphic3DIRE;
                    }
                    else
                    {
                        modelgraphicEnum = ModelGraphicEnum.Graphic3D;
                    }
                }
                else
                {
                    if (UseIREModule)
                    {
                        modelgraphicEnum = ModelGraphicEnum.Graphic2DIRE;
                    }
                    else
                    {
                        modelgraphicEnum = ModelGraphicEnum.Photo2D;
                    }
                }

                FentaRel udaNetDownLoader = new FentaRel(modelgraphicEnum, Guid.Parse(UserOBID), UserName, CompanyCode, FentaRel.RunModes.Normal);
                int Result = udaNetDownLoader.DoModelFilesDownload(ModelToDownload);

                if (Result > 0)
                {
                    this.Success = "0";
                }
                else
                {
                    this.Success = "1";
                }
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message + ex1.StackTrace + ex1.InnerException);
            }
        }

        /// <summary>
        /// Removes every subfolder of logsPath whose name differs from logDay. For example, with
        /// subfolders "a" and "keep" and logDay "keep", only "a" is attempted.
        /// </summary>
        private void DeleteLogs(string logsPath, string logDay)
        {
            string[] dirs = Directory.GetDirectories(logsPath);

            foreach (string dir in dirs)
            {
                DirectoryInfo dirInfo = new DirectoryInfo(dir);

                if (dirInfo.Name != logDay)
                {
                    try
                    {
                        dirInfo = null;
                        // The non-recursive Delete removes only empty folders. Folders that still
                        // hold files throw, and the empty catch skips them. A missing logsPath
                        // throws from GetDirectories, outside the try.
                        Directory.Delete(dir);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

		/// <summary>
		/// Writes the JSON to a uniquely named file under a TempData subfolder of the
		/// JsonTempDataLocation setting, or of the system temp folder if the setting is absent. On
		/// failure it returns an empty path, which callers check before using the file.
		/// </summary>
		public void WriteZendarexGraphicsParamsToFile(string assessmentJson, out string filePath)
		{
            string localDataPath = System.IO.Path.GetTempPath();
            string jsonTempDataLocation = ConfigManager.Get<string>("JsonTempDataLocation", localDataPath);
            string jsonDataPath = System.IO.Path.Combine(jsonTempDataLocation, "TempData");
            if (!Directory.Exists(jsonDataPath))
            {
                Directory.CreateDirectory(jsonDataPath);
            }
            
            // GetTempFileName creates an empty file with a unique name in the system temp folder.
            // That file is deleted at once and only its name is kept. For example,
            // C:\Temp\tmpAB12.tmp becomes <location>\TempData\tmpAB12.tmp.
            filePath = System.IO.Path.GetTempFileName();
            System.IO.File.Delete(filePath);
            filePath = filePath.Substring(filePath.LastIndexOf("\\") + 1);
            filePath = System.IO.Path.Combine(jsonDataPath, filePath);

            LogWritter.WriteMessage("AssessmentFilePath:" + filePath, this.appLogDirName, this.appLogFileName);
			try
			{
                System.IO.StreamWriter writerJsonFilePath = new System.IO.StreamWriter(filePath, false);
                // Every double-quote character is removed before writing, so {"a":"b"} is stored
                // as {a:b}; the launcher reads this quote-free form.
                writerJsonFilePath.Write(System.Text.RegularExpressions.Regex.Replace(assessmentJson, @"[\""]", "", RegexOptions.None));
                writerJsonFilePath.Close();
            }
			catch (Exception ex)
			{
				LogWritter.WriteMessage("Exception on WriteZendarexGraphicsParamsToFile:" + ex.Message, appLogDirName, appLogFileName);
                AxTrace.TraceException(ex);
                // Clears the partly written file, then empties the out path so the caller falls
                // back to inline arguments.
                DeleteZendarexGraphicAssessmentFile(filePath);
                filePath = string.Empty;
			}
		}

        /// <summary>
        /// Deletes the ZendarexGraphics assessment file from disk previously created by WriteZendarexGraphicsParamsToFile
        /// </summary>
        /// <param name="filePath"></param>
        public void DeleteZendarexGraphicAssessmentFile(string filePath)
        {
            // File.Exists returns false for an empty or null path, so callers can call this
            // unconditionally. Errors are logged and traced instead of thrown, so cleanup never
            // breaks a launch.
            try
            {
                if (System.IO.File.Exists(filePath))
                {
                    System.IO.File.Delete(filePath);
                    LogWritter.WriteMessage("Deleted AssessmentFile: " + filePath, this.appLogDirName, this.appLogFileName);
                }
            }
            catch (Exception ex)
            {
                LogWritter.WriteMessage("Exception on DeleteZendarexGraphicAssessmentFile: " + ex.Message, appLogDirName, appLogFileName);
				AxTrace.TraceException(ex);
            }
        } 

        public void SwitchMaintenanceRepairerLic()
        {
            // Keeps everything before the first "ActiveX" in the assembly folder and appends a
            // fixed program subfolder. If "ActiveX" is absent, IndexOf returns -1 and Substring
            // throws ArgumentOutOfRangeException to the caller.
            string pathComponents = AssemblyDirectory.Substring(0,AssemblyDirectory.IndexOf("ActiveX")) + "Pad2000\\Prog";
            string copyLicFilePath = System.IO.Path.Combine(pathComponents, "Pad2000.lic");
            string pasteLicFilePath = System.IO.Path.Combine(pathComponents, "SmrSys");

            AssessmentTypeEnum assessmentTypeEnum = (AssessmentTypeEnum)this.AssessmentType;
            // Only ServiceMaintenanceRepair combined with HasSMR "1" picks the "m" licence file.
            // Every other combination, including the default branch, picks the "r" file from the
            // SmrSys folder.
            switch (assessmentTypeEnum)
            {
                case AssessmentTypeEnum.ServiceMaintenanceRepair:
                    if (this.HasSMR == "1")
                        pasteLicFilePath = System.IO.Path.Combine(pasteLicFilePath, "Pad2000m.lic");
                    else
                        pasteLicFilePath = System.IO.Path.Combine(pasteLicFilePath, "Pad2000r.lic");

                    ChangeLic(copyLicFilePath, pasteLicFilePath);
                    break;
                default:
                    pasteLicFilePath = System.IO.Path.Combine(pasteLicFilePath, "Pad2000r.lic");
                    ChangeLic(copyLicFilePath, pasteLicFilePath);
                    break;
            }
        }

        /// <summary>
        /// Replaces the main licence file with the chosen variant, keeping the previous main file
        /// as a backup beside it. Nothing happens unless both files already exist.
        /// </summary>
        private void ChangeLic(string oldPath, string newPath)
        {
            string oldPathDir = oldPath.Substring(0, oldPath.LastIndexOf("\\"));
            string newPathDir = newPath.Substring(0, newPath.LastIndexOf("\\"));
            string newDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            try
            {
                if (System.IO.File.Exists(oldPath) && System.IO.File.Exists(newPath))
                {

                    SetSpecialPermissions(oldPathDir);
                    SetSpecialPermissions(newPathDir);

                    // The first time this runs, a copy of the main licence is also stored in the
                    // variant folder under the main name; it is never overwritten later.
                    if (!System.IO.File.Exists(System.IO.Path.Combine(newPathDir,"Pad2000.lic")))
                        System.IO.File.Copy(oldPath, System.IO.Path.Combine(newPathDir, "Pad2000.lic"), true);

                    // An existing backup would make the later File.Move to the backup name throw.
                    // It is therefore moved to a folder under local application data, given only
                    // the Archive attribute (clearing read-only) and deleted.
                    if (System.IO.File.Exists(System.IO.Path.Combine(oldPathDir, "Pad2000.bckp")))
                    {
                        newDataPath = System.IO.Path.Combine(newDataPath, "Garvidor_MX_Latinoamerica");
                        if (!Directory.Exists(newDataPath))
                            Directory.CreateDirectory(newDataPath);

                        System.IO.File.Move(System.IO.Path.Combine(oldPathDir, "Pad2000.bckp"), System.IO.Path.Combine(newDataPath, "Pad2000.bckp")); 
                        System.IO.File.SetAttributes(System.IO.Path.Combine(newDataPath, "Pad2000.bckp"), System.IO.FileAttributes.Archive);
                        System.IO.FileAttributes attributes = new System.IO.FileInfo(System.IO.Path.Combine(newDataPath, "Pad2000.bckp")).Attributes;
                        System.IO.File.Delete(System.IO.Path.Combine(newDataPath, "Pad2000.bckp"));
                    }
                    // Renames the current main licence to the backup name, then copies the chosen
                    // variant over the main path. This order keeps the old file until the new one
                    // is written.
                    System.IO.File.Move(oldPath, System.IO.Path.Combine(oldPathDir, "Pad2000.bckp"));
                    System.IO.File.Copy(newPath, oldPath, true);
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                // Both catches only trace. Steps that already finished stay done, and the launch
                // continues with whatever licence files are now on disk.
                AxTrace.TraceException(ex);
            }
            catch(Exception ex)
            {
                AxTrace.TraceException(ex);
            }
        }

        private void SetSpecialPermissions(string path)
        {
            try
            {
                DirectorySecurity sec = Directory.GetAccessControl(path);
                SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                // Adds an Allow rule for the Everyone SID with full control. It is inherited by
                // subfolders and files, and InheritOnly means it applies to those children rather
                // than to the folder itself. Failures are only traced.
                sec.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.InheritOnly, AccessControlType.Allow));
                Directory.SetAccessControl(path, sec);
            }
            catch (Exception ex)
            {
                AxTrace.TraceException(ex);
            }
        }

        [ComVisible(true)]
        public string GetCurrentVersion()
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            // Returns the file version from the DLL's version resource, which can differ from the
            // assembly version.
            System.Diagnostics.FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location);
            return fvi.FileVersion;
        }

        /// <summary>
        /// Called when our class needs to be registered in the registry
        /// </summary>
        /// <param name="key"></param>
        [ComRegisterFunction()]
        public static void RegisterClass(string key)
        {
            // Strip off HKEY_CLASSES_ROOT\ from the passed key as Registry look by default at this path.
            StringBuilder sb = new StringBuilder(key);
            sb.Replace(@"HKEY_CLASSES_ROOT\", "");
             
            // Open the CLSID\{guid} key for write access.
            RegistryKey k = Registry.ClassesRoot.OpenSubKey(sb.ToString(), true);

            
            // And create the 'Control' key - this allows it to show up in the the ActiveX control container 
            RegistryKey ctrl = k.CreateSubKey("Control");
            ctrl.Close();

            // Next create the CodeBase entry - needed if not string named and GACced.
            RegistryKey inprocServer32 = k.OpenSubKey("InprocServer32", true);
            inprocServer32.SetValue("CodeBase", Assembly.GetExecutingAssembly().CodeBase);
            inprocServer32.Close();

            // Finally close the main key
            k.Close();

            // This runs inside the registration tool's process, so the box appears and waits for a
            // click every time the class is registered.
            MessageBox.Show("Registered");
        }

        [ComUnregisterFunction()]
        public static void UnregisterClass(string key)
        {
            // Strip off HKEY_CLASSES_ROOT\ from the passed key as Registry look by default at this path.
            StringBuilder sb = new StringBuilder(key);
            sb.Replace(@"HKEY_CLASSES_ROOT\", "");

            // Open HKCR\CLSID\{guid} for write access
            RegistryKey k = Registry.ClassesRoot.OpenSubKey(sb.ToString(), true);

            // Delete the 'Control' key, but don't throw an exception if it does not exist
            k.DeleteSubKey("Control", false);
            
            // Next open up InprocServer32
            RegistryKey inprocServer32 = k.OpenSubKey("InprocServer32", true);

            // And delete the CodeBase value, again not throwing if missing
            if (inprocServer32 != null)
            {
                inprocServer32.DeleteValue("CodeBase", false);
                inprocServer32.Close();
            }

            // Finally close the main key
            k.Close();

            MessageBox.Show("UnRegistered");
        }

        private static string CurrentSignedUserDirectory()
        {
            string userPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return Path.GetDirectoryName(userPath);
        }


    }//Class
} // NameSpace
