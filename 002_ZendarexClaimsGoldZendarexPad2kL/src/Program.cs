/*
 * Runs as a console launcher that another process starts with arguments and whose standard output
 * it reads back. Main checks for at least three arguments, sets the shared ReadOnly flag from the
 * third and picks an operation from the first. Most operations decode a base64 assessment into
 * bytes, decompress them into XML and load an AssessmentDocument. They then hand that document to
 * Pad2KWrapper, and finally recompress the same document and write it to standard output as a JSON
 * string. A fourth argument switches to overloads that first try to read the payload from a file
 * under a TempData folder and fall back to the second argument.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using Garvidor.Enterprise.Mappers.XRecordMapper;
using System.Threading;
using Garvidor.Enterprise.Entities;
using Garvidor.Common;
using System.Windows.Forms;
using System.Globalization;
using Newtonsoft.Json;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using ZendarexClaimsGold.ZendarexLogManager;

namespace ZendarexClaimsGold.ZendarexPad2kLauncher
{
    public enum ModelTableEnum
    {
        PreModelSheet = 0,
        ModelSheet = 1
    };

    public enum ModelTypeEnum
    {
        None = 0,
        VIN = 1,
        Full = 2,
        Mace = 3
    }

    /// <summary>
    /// Main matches args[0] against these members with Enum.TryParse, so either a member name or
    /// its number selects the operation; for example "2" or "ZendarexGraphics" both choose
    /// ZendarexGraphics.
    /// </summary>
    public enum EnumZendarexPad2kLauncherType
    {
        CarEquipment = 1,
        ZendarexGraphics = 2,
        IdBlockCodeDialog = 3,
        CarEquipmentModelCode = 4,
        ZendarexGraphicsInputFile = 5
    }

    public class Program
    {
        /// <summary>
        /// Set once in Main from args[2] before any launch method runs, then passed unchanged to
        /// every Pad2KWrapper call; changing the dispatch order would hand the wrapper the default
        /// false.
        /// </summary>
        private static bool ReadOnly { get; set; }

        /// <summary>
        /// Windows Forms and COM-hosted controls need a single-threaded apartment on the thread
        /// that creates them, and the wrapper is created on this main thread.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            LogWritter.WriteMessage("Main", "ZendarexPenStation", "ZendarexPad2kLauncher.log");
            // Becomes true only when a fourth argument exists; it selects the two-argument
            // overloads that try a temp file before args[1].
            bool lunaunchNewSchema = false;

            #region Logs

            // The full raw command line is kept only so it can be written to the log below.
            String ComandStringArg = Environment.CommandLine.ToString();

            #endregion Logs

            string tempFileName = string.Empty;
            string combinePathAndFile = string.Empty;
            string baseVistaTempPah = System.IO.Path.GetTempPath();
            // The configuration key JsonTempDataLocation is read with the system temp path passed
            // as the second argument; the result is only used to build the temp file path when a
            // fourth argument is given.
            string baseTempPath = ConfigManager.Get<string>("JsonTempDataLocation", baseVistaTempPah);
            // With fewer than three arguments, or any of the first three empty, Main does nothing
            // and writes no output, so the caller receives an empty result. args[1] carries the
            // payload and args[2] the read-only flag as an integer.
            if (args.Length >= 3 && !string.IsNullOrEmpty(args[0]) && !string.IsNullOrEmpty(args[1]) && !string.IsNullOrEmpty(args[2]))//Minimos
            {
                LogWritter.WriteMessage("args.Count =" + args.Count(), "ZendarexPenStation", "ZendarexPad2kLauncher.log");
                foreach (var item in args)
                {
                    LogWritter.WriteMessage(string.Format("arg:{0}", item), "ZendarexPenStation", "ZendarexPad2kLauncher.log");
                }
                LogWritter.WriteMessage(string.Format("commandArguments:{0}", ComandStringArg), "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                // Only the file name of args[3] is kept, so any directory part is dropped and the
                // file is always looked for in TempData under the base temp path; for example
                // "C:\x\a.json" with base "D:\tmp" becomes "D:\tmp\TempData\a.json".
                if (args.Count() > 3)
                {
                    lunaunchNewSchema = true;

                    LogWritter.WriteMessage("launchNewSchema activo", "ZendarexPenStation", "ZendarexPad2kLauncher.log");
                    string systemRootPath = baseTempPath;
                    string tempFolder = Path.Combine(systemRootPath, @"TempData");
                    tempFileName = Path.GetFileName(args[3]);
                    LogWritter.WriteMessage("tempFileName" + tempFileName, "ZendarexPenStation", "ZendarexPad2kLauncher.log");
                    combinePathAndFile = Path.Combine(tempFolder, tempFileName);
                    LogWritter.WriteMessage("combinePathAndFile: " + combinePathAndFile, "ZendarexPenStation", "ZendarexPad2kLauncher.log");
                }

                EnumZendarexPad2kLauncherType enumtype = EnumZendarexPad2kLauncherType.CarEquipment;
                // If args[0] cannot be parsed, TryParse sets enumtype to 0, not to CarEquipment,
                // and 0 matches no case below, so the default branch runs and nothing is written.
                // A number outside 1 to 5 parses successfully but also lands in default.
                Enum.TryParse(args[0], out enumtype);

                // "0" gives false and any other integer gives true. Non-numeric text throws
                // FormatException here, before any operation runs, and Main does not catch it.
                ReadOnly = Convert.ToBoolean(Int32.Parse(args[2]));
                // Only the first three operations look at the fourth argument; the model-code and
                // input-file operations always use args[1] alone.
                switch (enumtype)
                {
                    case EnumZendarexPad2kLauncherType.CarEquipment:
                        if (lunaunchNewSchema == true)
                            LaunchModelOptionSelection(args[1],combinePathAndFile);
                        else
                            LaunchModelOptionSelection(args[1]);//assessmentJson
                        break;
                    case EnumZendarexPad2kLauncherType.ZendarexGraphics:
                        if (lunaunchNewSchema == true)
                            LaunchZendarexGraphics(args[1],combinePathAndFile);
                        else
                            LaunchZendarexGraphics(args[1]);
                        break;
                    case EnumZendarexPad2kLauncherType.IdBlockCodeDialog:
                        if (lunaunchNewSchema == true)
                            LaunchIdBlockCodeDialog(args[1], combinePathAndFile);
                        else
                            LaunchIdBlockCodeDialog(args[1]);
                        break;
                    case EnumZendarexPad2kLauncherType.CarEquipmentModelCode:
                        LaunchModelOptionByModelCode(args[1]);
                        break;
                    case EnumZendarexPad2kLauncherType.ZendarexGraphicsInputFile:                        
                        LaunchZendarexGraphicsByInputFile(args[1]);
                        break;
                    default:
                        /*Nada*/
                        break;
                }
            }
        }

        /// <summary>
        /// Handles the single-argument form: args[1] is decoded, inflated to a document, edited
        /// through the wrapper and written back to standard output. Every failure is logged and
        /// rethrown. Because Console.Write is the last step, a failure means the caller gets no
        /// output at all.
        /// </summary>
        public static void LaunchModelOptionSelection(String assessmentJson)
        {
            LogWritter.WriteMessage("LaunchModelOptionSelection(string assessmentJson)", "ZendarexPenStation", "ZendarexPad2kLauncher.log");
            string outputReturnResult = string.Empty;
            try
            {
                // Points ConfigManager at the executable's own .config file before the wrapper is
                // constructed; every launch method sets this before creating Pad2KWrapper.
                ConfigManager.AppConfigFilePathOverride = string.Format("{0}.config", System.Reflection.Assembly.GetExecutingAssembly().Location);
                LogWritter.WriteMessage("ConfigManager.AppConfigFilePathOverride = " + ConfigManager.AppConfigFilePathOverride, "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                // The argument is wrapped in quotes so Json.NET reads it as a JSON string and
                // decodes it from base64 into bytes. Text that is not valid base64, or that
                // contains a double quote, throws here.
                byte[] assessmentData = JsonConvert.DeserializeObject<byte[]>(String.Format("\"{0}\"", assessmentJson));

                AssessmentDocument objAssessmentDocument = (AssessmentDocument)UncompressAndDeserialiseDocument(typeof(AssessmentDocument), assessmentData);

                Pad2KWrapper objPad2KWrapper = new Pad2KWrapper();

                LogWritter.WriteMessage("string result = objPad2KWrapper.LaunchModelOptionSelection(objAssessmentDocument, ReadOnly);//Start AxPad2000", "ZendarexPenStation", "ZendarexPad2kLauncher.log");
                // The returned string is not used further. Only changes the wrapper makes to
                // objAssessmentDocument itself reach the output, because that same object is
                // serialised next.
                string result = objPad2KWrapper.LaunchModelOptionSelection(objAssessmentDocument, Program.ReadOnly);

                byte[] bytesModifiedAssessment = SerialiseAndCompressDocument(objAssessmentDocument);

                // Json.NET writes a byte array as a quoted base64 string, so the output has the
                // same shape the input arrived in.
                string assessmentDataModifiedJson = JsonConvert.SerializeObject(bytesModifiedAssessment);

                LogWritter.WriteMessage("assessmentDataModifiedJson = " + assessmentDataModifiedJson, "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                // Write rather than WriteLine adds no newline, so standard output holds exactly
                // the JSON string the caller parses.
                Console.Write(assessmentDataModifiedJson);
            }
            catch (Exception ex)
            {
                LogWritter.WriteMessage("error = " + ex.Message, "ZendarexPenStation", "ZendarexPad2kLauncher.log");
                LogWritter.WriteMessage("error = " + ex.StackTrace, "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                // Rethrowing after logging ends the run without anything written to standard
                // output.
                throw ex;
            }
        }

        /// <summary>
        /// Follows the same decode, edit, re-encode pipeline as LaunchModelOptionSelection, but the
        /// document is handed to LaunchPad2KThread.
        /// </summary>
        public static void LaunchZendarexGraphics(String assessmentJson)
        {
            LogWritter.WriteMessage("LaunchZendarexGraphics(string assessmentJson)", "ZendarexPenStation", "ZendarexPad2kLauncher.log");
            string outputReturnResult = string.Empty;

            string jsonParameterValue = assessmentJson;

            try
            {
                ConfigManager.AppConfigFilePathOverride = string.Format("{0}.config", System.Reflection.Assembly.GetExecutingAssembly().Location);
                LogWritter.WriteMessage("ConfigManager.AppConfigFilePathOverride = " + ConfigManager.AppConfigFilePathOverride, "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                byte[] assessmentData = JsonConvert.DeserializeObject<byte[]>(String.Format("\"{0}\"", assessmentJson));
                AssessmentDocument objAssessmentDocument = (AssessmentDocument)UncompressAndDeserialiseDocument(typeof(AssessmentDocument), assessmentData);

                Pad2KWrapper objPad2KWrapper = new Pad2KWrapper();

                LogWritter.WriteMessage("objPad2KWrapper.LaunchModelOptionSelection(objAssessmentDocument, ReadOnly);//Start AxPad2000", "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                objPad2KWrapper.LaunchPad2KThread(objAssessmentDocument, Program.ReadOnly);

                byte[] bytesModifiedAssessment = SerialiseAndCompressDocument(objAssessmentDocument);

                string assessmentDataModifiedJson = JsonConvert.SerializeObject(bytesModifiedAssessment);

                LogWritter.WriteMessage("assessmentDataModifiedJson = " + assessmentDataModifiedJson, "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                Console.Write(assessmentDataModifiedJson);
            }
            catch (Exception ex)
            {
                LogWritter.WriteMessage("error = " + ex.Message, "ZendarexPenStation", "ZendarexPad2kLauncher.log");
                LogWritter.WriteMessage("error = " + ex.StackTrace, "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                throw ex;
            }
        }

        /// <summary>
        /// Passes args[1] unchanged to the string overload of LaunchPad2KThread with no base64 or
        /// decompression step. Unlike the document-based operations, it catches every exception and
        /// always writes something to standard output.
        /// </summary>
        public static void LaunchZendarexGraphicsByInputFile(String inputFileJson)
        {
            string outputResult = string.Empty;
            LogWritter.WriteMessage("LaunchZendarexGraphicsByInputFile(string inputFileJson)", "ZendarexPenStation", "ZendarexPad2kLauncher.log");            
            string outputReturnResult = string.Empty;

            try
            {
                ConfigManager.AppConfigFilePathOverride = string.Format("{0}.config", System.Reflection.Assembly.GetExecutingAssembly().Location);
                LogWritter.WriteMessage("ConfigManager.AppConfigFilePathOverride = " + ConfigManager.AppConfigFilePathOverride, "ZendarexPenStation", "ZendarexPad2kLauncher.log");
                
                Pad2KWrapper objPad2KWrapper = new Pad2KWrapper();

                LogWritter.WriteMessage("objPad2KWrapper.LaunchPad2KThread(objAssessmentDocument, ReadOnly);//Start AxPad2000", "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                outputResult = objPad2KWrapper.LaunchPad2KThread(inputFileJson,Program.ReadOnly);

                //Serializa outputResult en un string en formato json
                outputResult = JsonConvert.SerializeObject(outputResult);

                LogWritter.WriteMessage("outputResult", "ZendarexPenStation", "ZendarexPad2kLauncher.log");
            }
            catch (Exception ex)
            {
                LogWritter.WriteMessage("error = " + ex.Message, "ZendarexPenStation", "ZendarexPad2kLauncher.log");
                LogWritter.WriteMessage("error = " + ex.StackTrace, "ZendarexPenStation", "ZendarexPad2kLauncher.log");
                // An unquoted 0 marks failure; it cannot be confused with a successful result,
                // which is always a quoted JSON string.
                outputResult = "0";
            }

            Console.Write(outputResult);
        }

        /// <summary>
        /// Follows the same pipeline as the single-argument LaunchModelOptionSelection, with the
        /// wrapper's LaunchIdBlockCodeDialog doing the editing in place.
        /// </summary>
        public static void LaunchIdBlockCodeDialog(string assessmentJson)
        {
            LogWritter.WriteMessage("LaunchIdBlockCodeDialog(string assessmentJson)", "ZendarexPenStation", "ZendarexPad2kLauncher.log");
            string outputReturnResult = string.Empty;
            try
            {
                ConfigManager.AppConfigFilePathOverride = string.Format("{0}.config", System.Reflection.Assembly.GetExecutingAssembly().Location);
                LogWritter.WriteMessage("ConfigManager.AppConfigFilePathOverride = " + ConfigManager.AppConfigFilePathOverride, "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                byte[] assessmentData = JsonConvert.DeserializeObject<byte[]>(String.Format("\"{0}\"", assessmentJson));

                AssessmentDocument objAssessmentDocument = (AssessmentDocument)UncompressAndDeserialiseDocument(typeof(AssessmentDocument), assessmentData);

                Pad2KWrapper objPad2KWrapper = new Pad2KWrapper();

                LogWritter.WriteMessage("objPad2KWrapper.LaunchModelOptionSelection(objAssessmentDocument, ReadOnly);//Start AxPad2000", "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                objPad2KWrapper.LaunchIdBlockCodeDialog(objAssessmentDocument, Program.ReadOnly);

                byte[] bytesModifiedAssessment = SerialiseAndCompressDocument(objAssessmentDocument);

                string assessmentDataModifiedJson = JsonConvert.SerializeObject(bytesModifiedAssessment);

                LogWritter.WriteMessage("assessmentDataModifiedJson = " + assessmentDataModifiedJson, "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                Console.Write(assessmentDataModifiedJson);
            }
            catch (Exception ex)
            {
                LogWritter.WriteMessage("error = " + ex.Message, "ZendarexPenStation", "ZendarexPad2kLauncher.log");
                LogWritter.WriteMessage("error = " + ex.StackTrace, "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                throw ex;
            }
        }

        /// <summary>
        /// Sends the raw args[1] text to the wrapper's string overload of
        /// LaunchModelOptionSelection; no assessment document is built. Like the input-file
        /// operation, it writes the result as a JSON string, or 0 on any failure.
        /// </summary>
        public static void LaunchModelOptionByModelCode(string manufModel)
        {
            string outputResult = string.Empty;
            LogWritter.WriteMessage("LaunchModelOptionByModelCode(string manufModel)", "ZendarexPenStation", "ZendarexPad2kLauncher.log");
            string outputReturnResult = string.Empty;

            try
            {
                ConfigManager.AppConfigFilePathOverride = string.Format("{0}.config", System.Reflection.Assembly.GetExecutingAssembly().Location);
                LogWritter.WriteMessage("ConfigManager.AppConfigFilePathOverride = " + ConfigManager.AppConfigFilePathOverride, "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                Pad2KWrapper objPad2KWrapper = new Pad2KWrapper();

                LogWritter.WriteMessage("string result = objPad2KWrapper.LaunchModelOptionSelection(objAssessmentDocument, ReadOnly);//Start AxPad2000", "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                string result = objPad2KWrapper.LaunchModelOptionSelection(manufModel,Program.ReadOnly);                

                //Serializa outputResult en un string en formato json
                outputResult = JsonConvert.SerializeObject(result);

                LogWritter.WriteMessage("outputResult", "ZendarexPenStation", "ZendarexPad2kLauncher.log");
            }
            catch (Exception ex)
            {
                LogWritter.WriteMessage("error = " + ex.Message, "ZendarexPenStation", "ZendarexPad2kLauncher.log");
                LogWritter.WriteMessage("error = " + ex.StackTrace, "ZendarexPenStation", "ZendarexPad2kLauncher.log");
                outputResult = "0";
            }

            Console.Write(outputResult);
        }

        /// <summary>
        /// Used when a fourth argument exists. The file path built in Main is tried first, and
        /// args[1] is used only when the file gives no usable data. Errors are logged and rethrown
        /// as in the single-argument form.
        /// </summary>
        public static void LaunchModelOptionSelection(String assessmentJson, string assessmentJsonFile)
        {
            LogWritter.WriteMessage("LaunchModelOptionSelection using new schema", "ZendarexPenStation", "ZendarexPad2kLauncher.log");
            string outputReturnResult = string.Empty;
            try
            {
                // Reading the file before the configuration override is harmless, since neither
                // helper used here calls ConfigManager; the other two-argument overloads use a
                // different order for the same reason.
                string assessmentJsonFromFile = EvaluatesAssessmentFromFile(assessmentJsonFile);
                ConfigManager.AppConfigFilePathOverride = string.Format("{0}.config", System.Reflection.Assembly.GetExecutingAssembly().Location);

                LogWritter.WriteMessage("ConfigManager.AppConfigFilePathOverride = " + ConfigManager.AppConfigFilePathOverride, "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                // The file content takes precedence over args[1]. A missing, empty or undecodable
                // file silently falls back to the command-line payload.
                byte[] assessmentData = GetAssessmentByteData(assessmentJsonFromFile,assessmentJson);

                AssessmentDocument objAssessmentDocument = (AssessmentDocument)UncompressAndDeserialiseDocument(typeof(AssessmentDocument), assessmentData);
                
                Pad2KWrapper objPad2KWrapper = new Pad2KWrapper();

                LogWritter.WriteMessage("string result = objPad2KWrapper.LaunchModelOptionSelection(objAssessmentDocument, ReadOnly);//Start AxPad2000", "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                string result = objPad2KWrapper.LaunchModelOptionSelection(objAssessmentDocument, Program.ReadOnly);

                byte[] bytesModifiedAssessment = SerialiseAndCompressDocument(objAssessmentDocument);

                string assessmentDataModifiedJson = JsonConvert.SerializeObject(bytesModifiedAssessment);

                Console.Write(assessmentDataModifiedJson);
            }
            catch (Exception ex)
            {
                LogWritter.WriteMessage("error = " + ex.Message, "ZendarexPenStation", "ZendarexPad2kLauncher.log");
                LogWritter.WriteMessage("error = " + ex.StackTrace, "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                throw ex;
            }
        }

        /// <summary>
        /// Has the same two-source input as the other new-schema overloads. The edit is done by
        /// LaunchPad2KThread, and the document is then re-encoded to standard output.
        /// </summary>
        public static void LaunchZendarexGraphics(String assessmentJson, string assessmentJsonFile)
        {
            LogWritter.WriteMessage("LaunchZendarexGraphics using new schema", "ZendarexPenStation", "ZendarexPad2kLauncher.log");
            // Both raw arguments are logged in full, including the whole base64 payload.
            LogWritter.WriteMessage("LaunchZendarexGraphics(assessmentJson,assessmentJsonFile): " + assessmentJson + "||" + assessmentJsonFile, "ZendarexPenStation", "ZendarexPad2kLauncher.log");
            string outputReturnResult = string.Empty;
            try
            {

                ConfigManager.AppConfigFilePathOverride = string.Format("{0}.config", System.Reflection.Assembly.GetExecutingAssembly().Location);
 
                LogWritter.WriteMessage("ConfigManager.AppConfigFilePathOverride = " + ConfigManager.AppConfigFilePathOverride, "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                string assessmentJsonFromFile = EvaluatesAssessmentFromFile(assessmentJsonFile);

                byte[] assessmentData = GetAssessmentByteData(assessmentJsonFromFile, assessmentJson);

                AssessmentDocument objAssessmentDocument = (AssessmentDocument)UncompressAndDeserialiseDocument(typeof(AssessmentDocument), assessmentData);

                Pad2KWrapper objPad2KWrapper = new Pad2KWrapper();

                LogWritter.WriteMessage("objPad2KWrapper.LaunchZendarexGraphics(objAssessmentDocument, ReadOnly);//Start AxPad2000", "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                objPad2KWrapper.LaunchPad2KThread(objAssessmentDocument, Program.ReadOnly);

                byte[] bytesModifiedAssessment = SerialiseAndCompressDocument(objAssessmentDocument);

                string assessmentDataModifiedJson = JsonConvert.SerializeObject(bytesModifiedAssessment);

                Console.Write(assessmentDataModifiedJson);
            }
            catch (Exception ex)
            {
                LogWritter.WriteMessage("error = " + ex.Message, "ZendarexPenStation", "ZendarexPad2kLauncher.log");
                LogWritter.WriteMessage("error = " + ex.StackTrace, "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                throw ex;
            }
        }

        /// <summary>
        /// Decodes the payload before setting the configuration override; that is safe because the
        /// file and decoding helpers do not read configuration.
        /// </summary>
        public static void LaunchIdBlockCodeDialog(string assessmentJson,string assessmentJsonFile)
        {
            LogWritter.WriteMessage("LaunchIdBlockCodeDialog using new schema", "ZendarexPenStation", "ZendarexPad2kLauncher.log");
            string outputReturnResult = string.Empty;
            try
            {
                string assessmentJsonFromFile = EvaluatesAssessmentFromFile(assessmentJsonFile);

                byte[] assessmentData = GetAssessmentByteData(assessmentJsonFromFile, assessmentJson);


                ConfigManager.AppConfigFilePathOverride = string.Format("{0}.config", System.Reflection.Assembly.GetExecutingAssembly().Location);
                LogWritter.WriteMessage("ConfigManager.AppConfigFilePathOverride = " + ConfigManager.AppConfigFilePathOverride, "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                AssessmentDocument objAssessmentDocument = (AssessmentDocument)UncompressAndDeserialiseDocument(typeof(AssessmentDocument), assessmentData);
                Pad2KWrapper objPad2KWrapper = new Pad2KWrapper();

                LogWritter.WriteMessage("objPad2KWrapper.LaunchIdBlockCodeDialog(objAssessmentDocument, ReadOnly);//Start AxPad2000", "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                objPad2KWrapper.LaunchIdBlockCodeDialog(objAssessmentDocument, Program.ReadOnly);

                byte[] bytesModifiedAssessment = SerialiseAndCompressDocument(objAssessmentDocument);

                string assessmentDataModifiedJson = JsonConvert.SerializeObject(bytesModifiedAssessment);

                Console.Write(assessmentDataModifiedJson);
            }
            catch (Exception ex)
            {
                LogWritter.WriteMessage("error = " + ex.Message, "ZendarexPenStation", "ZendarexPad2kLauncher.log");
                LogWritter.WriteMessage("error = " + ex.StackTrace, "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                throw ex;
            }
        }

        /// <summary>
        /// Reverses SerialiseAndCompressDocument: the bytes must decompress to a string, which is
        /// then loaded as XML into a new instance of docType. That type needs a parameterless
        /// constructor and must derive from EntityDocument, or the cast fails.
        /// </summary>
        private static EntityDocument UncompressAndDeserialiseDocument(Type docType, byte[] compressedData)
        {
            string decompressedData = (string)Garvidor.Common.Compression.UncompressAndDeserialise(compressedData);
            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
            {
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(memoryStream))
                {
                    // StreamWriter encodes the XML text as UTF-8 into the memory stream so the
                    // persistence layer can read it as a stream.
                    writer.Write(decompressedData);
                    writer.Flush();
                    // Writing left the position at the end; without rewinding, Load would start
                    // reading at the end of the stream and find no data.
                    memoryStream.Seek(0, System.IO.SeekOrigin.Begin);

                    Garvidor.Common.Persistence.XmlPersistence persistence = new Garvidor.Common.Persistence.XmlPersistence(memoryStream);
                    EntityDocument doc = (EntityDocument)Activator.CreateInstance(docType);
                    // Invariant culture makes numbers and dates in the XML parse the same on every
                    // machine. The setting stays on the thread, and SerialiseAndCompressDocument
                    // sets it again before saving.
                    Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                    doc.Load(persistence, memoryStream);

                    memoryStream.Close();
                    return doc;
                }
            }
        }

        /// <summary>
        /// Saves the document as XML text, leaving out default values, and compresses that text.
        /// The result feeds the base64 JSON written to standard output and can be read back by
        /// UncompressAndDeserialiseDocument.
        /// </summary>
        public static byte[] SerialiseAndCompressDocument(Garvidor.Common.BaseEntities.EntityDocument document)
        {
            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
            {
                Garvidor.Common.Persistence.XmlPersistence persistence = new Garvidor.Common.Persistence.XmlPersistence(memoryStream);
                // Setting invariant culture before Save keeps numbers and dates written in the
                // same format that loading expects.
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                persistence.Save(document, Garvidor.Common.Persistence.XmlPersistenceOptions.OmitDefaultValues);

                // Save leaves the position at the end, so the stream is rewound before ReadToEnd;
                // otherwise the text read would be empty.
                memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                string decompressedData = "";
                using (System.IO.StreamReader reader = new System.IO.StreamReader(memoryStream))
                {
                    decompressedData = reader.ReadToEnd();
                    reader.Close();
                }

                memoryStream.Close();
                // The XML is compressed as a string object, matching the string cast made when
                // decompressing.
                return Garvidor.Common.Compression.SerialiseAndCompressObject(decompressedData);
            }
        }

        /// <summary>
        /// Returns the file's text trimmed and with every double quote removed, or an empty string
        /// when the file does not exist or cannot be read. The file may therefore hold either bare
        /// base64 or a JSON-quoted string.
        /// </summary>
        private static string EvaluatesAssessmentFromFile(string jsonFile)
        {
            string assessmentJsonFromFile = string.Empty;

            if (File.Exists(jsonFile))
            {
                try
                {
                    LogWritter.WriteMessage("EvaluatesAssessmentFromFile", "ZendarexPenStation", "ZendarexPad2kLauncher.log");

                    string text = System.IO.File.ReadAllText(jsonFile);

                    // Trim runs before the quotes are removed, so spaces inside the quotes
                    // survive. For example, a file holding "QUJD" followed by a line break becomes
                    // QUJD.
                    text = text.Trim().Replace("\"", "");
                    assessmentJsonFromFile = text;
                }
                catch(Exception ex)
                { 
                    // A read failure is only logged, and the empty string returned makes
                    // GetAssessmentByteData fall back to the command-line payload.
                    LogWritter.WriteMessage("Exception on open file content=" + ex.Message, "ZendarexPenStation", "ZendarexPad2kLauncher.log");
                }
            }

            return assessmentJsonFromFile;
        }

        /// <summary>
        /// Decodes the file text if it is non-empty and valid base64, otherwise the command-line
        /// text. Only a failure on the fallback propagates, so an exception here always comes from
        /// args[1].
        /// </summary>
        private static byte[] GetAssessmentByteData(string assessmentJsonFromFile, string assessmentJson)
        {
            byte[] assessmentData = null;
            if (!string.IsNullOrEmpty(assessmentJsonFromFile))
            {
                try
                {
                    // A decoding error is swallowed and leaves assessmentData null, which triggers
                    // the fallback below.
                    assessmentData = JsonConvert.DeserializeObject<byte[]>(string.Format("\"{0}\"", assessmentJsonFromFile));
                    LogWritter.WriteMessage("End Get assessmentData from assessmentJsonFromFile", "ZendarexPenStation", "ZendarexPad2kLauncher.log");
                }
                catch (Exception)
                {
                    LogWritter.WriteMessage("Exception on DeserializeObject from assessmentJsonFromFile", "ZendarexPenStation", "ZendarexPad2kLauncher.log");
                }
            }

            // This branch also runs when the file text decoded without error but produced null.
            if (assessmentData == null)
            {
                LogWritter.WriteMessage("Get assessmentData from assessmentJson", "ZendarexPenStation", "ZendarexPad2kLauncher.log");
                // Unlike the file branch, this decode is not wrapped in a try, so invalid text
                // throws to the calling launch method, which logs and rethrows it.
                assessmentData = JsonConvert.DeserializeObject<byte[]>(String.Format("\"{0}\"", assessmentJson));
            }


            return assessmentData; 
        }
    
        /// <summary>
        /// Returns the parent of the roaming application-data folder; for example, a folder ending
        /// in AppData\Roaming gives the path ending in AppData.
        /// </summary>
        private static string CurrentSignedUserDirectory()
        {
            string systemRootPath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return Path.GetDirectoryName(systemRootPath);
        }
    }
}
