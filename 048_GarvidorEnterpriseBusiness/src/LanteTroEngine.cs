/*
 * Runs a calculation through a DirectLateBound object and moves its text results between streams.
 * Calculate reads the XREC input stream as ASCII and passes it to ExecuteLanteTro. Under a
 * process-wide lock, ExecuteLanteTro optionally loads P8003 records into a temporary file, sets
 * the country, calls CalcAndInvoice and appends a trailer record. The return code is mapped onto a
 * CalculationResult, and the XREC and billing texts are written out. P8003InputData is set by the
 * caller beforehand and cleared once a run gets as far as writing its output. Static helpers
 * rewrite the engine's configuration files, stage paint-level P8000 files, split 128-character
 * records and reformat reports.
 */
using Garvidor.Common;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Business.Properties;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Mappers;
using Garvidor.Persistence.XmlPersistence;
using Garvidor.Enterprise.Business;
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Text;

namespace Garvidor.Enterprise.Business
{
    /// <summary>
    /// Calculation Engine using LanteTro technology.
    /// </summary>
    public class LanteTroEngine : ICalculationEngine
    {
        /// <summary>
        /// Backing field for P8003InputData; null means there are no P8003 records, which selects
        /// the plain log names and skips the P8003 load in ExecuteLanteTro.
        /// </summary>
        private P8003Collection m_p8003Collection = null;

        /// <summary>
        /// LanteTroEngine constructor
        /// </summary>
        public LanteTroEngine()
        {
        }


        /// <summary>
        /// Executes ECS
        /// </summary>
        /// <param name="document">The document to work with.</param>
        /// <param name="xrecInputData">XREC input data.</param>
        /// <param name="xrecOutputData">XREC output data.</param>
        /// <param name="billingData">Input text stream for billing data.</param>
        /// <param name="additionalData"></param>
        /// <returns></returns>
        public CalculationResult Calculate(AssessmentDocument document, Stream xrecInputData, Stream xrecOutputData, Stream billingData, string[] additionalData)
        {
            // Starts as OK. Only unreadable or empty input and the engine's return codes change
            // it; every other failure is thrown rather than reported here.
            CalculationResult result = new CalculationResult();

            result.CalculationReturn = CalculationReturn.OK;
            string countryCode = string.Empty;

            string xrec_output = "";
            string fakturn_output = "";
            string xrec_input = "";


            if (document != null)
            {
                char[] firNoChars = null;
                // The country code is the third character of the claim's FIR number, e.g. "abZ123"
                // gives "Z", and stays empty for numbers of two characters or fewer. document.Root
                // must be an Assessment with a Claim and a FIRNumber, because this runs outside
                // any try block.
                firNoChars = (document.Root as Assessment).Claim.FIRNumber.ToCharArray();
                if (firNoChars != null)
                    countryCode = (firNoChars.Length > 2) ? firNoChars[2].ToString() : string.Empty;;
            }

            // Get the input data into a String for input
            try
            {

                // Rewinds first so that text the caller has just written is read from the start,
                // which means the stream must support seeking. A failure here, or empty content,
                // marks the input invalid and skips the engine entirely, leaving both output
                // streams untouched.
                xrecInputData.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(xrecInputData, Encoding.ASCII);
                xrec_input = sr.ReadToEnd();
                if (xrec_input.Length == 0)
                    result.CalculationReturn = CalculationReturn.InvalidInputData;
            }
            catch (Exception alpha2Exc1)
            {
                AxTrace.TraceException(alpha2Exc1);
                result.CalculationReturn = CalculationReturn.InvalidInputData;
            }

            if (result.CalculationReturn == CalculationReturn.OK)
            {
                try
                {
                    // The log name records whether this run carries P8003 records; both entries
                    // use empty GUIDs.
                    if (P8003InputData == null)
                        CalculationService.LogWrite(Guid.Empty, Guid.Empty, ".calcInput", xrec_input);
                    else
                        CalculationService.LogWrite(Guid.Empty, Guid.Empty, ".calcInputP8003", xrec_input);

                    DirectLateBoundError ret = DirectLateBoundError.DirectInternalError;

                    // P8003InputData is passed as it stands, and the XREC and billing texts come
                    // back through the ref strings.
                    ret = ExecuteLanteTro(xrec_input, ref xrec_output, ref fakturn_output, P8003InputData);

                    // Only these codes change the result. The outputs below are still written
                    // whatever the code; only an exception skips them.
                    if (ret == DirectLateBoundError.DirectSecurityViolation || ret == DirectLateBoundError.DirectSystemLocked)
                    {
                        result.CalculationReturn = CalculationReturn.LanteTroSecurityFailed;
                    }
                    else
                    {
                        if (ret == DirectLateBoundError.DirectDataExpired)
                        {
                            result.CalculationReturn = CalculationReturn.LanteTroDataExpired;
                        }
                        else
                        {
                            if (ret == DirectLateBoundError.DirectTooBusy)
                                result.CalculationReturn = CalculationReturn.CalculationServerBusy;
                        }
                    }

                    string fakturnPluginClassName;

                    // When a FacturnPlugin class is configured, two plugin instances are built:
                    // one parses the engine's billing text, and the other is built from the
                    // document and the XREC output. The second is merged into the first, and the
                    // first is then written to billingData. Without the setting, the engine's
                    // billing text is copied as ASCII.
                    if (ConfigManager.TryGet<string>("FacturnPlugin", out fakturnPluginClassName))
                    {
                        IFakturn fResponse = ConfigManager.CreateInstance<IFakturn>("FacturnPlugin");
                        // ASCII encoding turns any non-ASCII character into '?' before the plugin
                        // sees it.
                        fResponse.Load(new MemoryStream(Encoding.ASCII.GetBytes(fakturn_output)));
                        IFakturn fRequest = ConfigManager.CreateInstance<IFakturn>("FacturnPlugin");
                        fRequest.Load(document, xrec_output);

                        fResponse.Merge(fRequest);
                        fResponse.Write(billingData);
                    }
                    else
                    {
                        // Flushing pushes the text into billingData; the writer is not disposed,
                        // so billingData stays open for the caller.
                        StreamWriter sFakturn = new StreamWriter(billingData, System.Text.Encoding.ASCII);
                        sFakturn.Write(fakturn_output);
                        sFakturn.Flush();

                    }


                    if (P8003InputData == null)
                        CalculationService.LogWrite(Guid.Empty, Guid.Empty, ".calcOutput", xrec_output);
                    else
                        CalculationService.LogWrite(Guid.Empty, Guid.Empty, ".calcOutputP8003", xrec_output);


                    // The input was read as ASCII, but the XREC output is written as UTF-8; as
                    // with the billing writer, it is flushed and xrecOutputData is left open.
                    StreamWriter s = new StreamWriter(xrecOutputData, System.Text.Encoding.GetEncoding("UTF-8"));
                    s.Write(xrec_output);
                    s.Flush();

                    // clear any P8003 input data so it cannot be used repeatedly
                    P8003InputData = null;
                }
                catch (LateBoundException le)
                {
                    // A LateBoundException reaches the caller without being wrapped.
                    throw le;
                }
                catch (CalculationException ce)
                {
                    // Rethrown with a prefixed message only, e.g. "Executing LanteTro Invalid or
                    // Unavailable ECS Country Code"; the original exception is not kept as the
                    // inner exception.
                    throw new CalculationException("Executing LanteTro " + ce.Message);
                }
                catch (Exception Alpha2Exc3)
                {
                    // Any other failure is traced and then wrapped, keeping the original as the
                    // inner exception.
                    AxTrace.TraceException(Alpha2Exc3.Message);
                    throw new CalculationException("Executing LanteTro", Alpha2Exc3);
                }

            }

            return result;
        }

        /// <summary>
        /// Executes ECS
        /// </summary>
        /// <param name="xrecInputData">XREC input data.</param>
        /// <param name="xrecOutputData">XREC output data.</param>
        /// <returns></returns>
        public CalculationResult Calculate(Stream xrecInputData, Stream xrecOutputData)
        {
            // Same pipeline as the overload above, but without the document-derived country code
            // or any billing output: the engine still produces its billing text, and that text is
            // dropped.
            CalculationResult result = new CalculationResult();

            result.CalculationReturn = CalculationReturn.OK;

            string xrec_output = "";
            string fakturn_output = "";
            string xrec_input = "";

            // Get the input data into a String for input
            try
            {
                xrecInputData.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(xrecInputData, Encoding.ASCII);
                xrec_input = sr.ReadToEnd();
                if (xrec_input.Length == 0)
                    result.CalculationReturn = CalculationReturn.InvalidInputData;
            }
            catch (Exception alpha2Exc1)
            {
                AxTrace.TraceException(alpha2Exc1);
                result.CalculationReturn = CalculationReturn.InvalidInputData;
            }

            if (result.CalculationReturn == CalculationReturn.OK)
            {
                try
                {
                    if (P8003InputData == null)
                        CalculationService.LogWrite(Guid.Empty, Guid.Empty, ".calcInput", xrec_input);
                    else
                        CalculationService.LogWrite(Guid.Empty, Guid.Empty, ".calcInputP8003", xrec_input);

                    DirectLateBoundError ret = DirectLateBoundError.DirectInternalError;

                    ret = ExecuteLanteTro(xrec_input, ref xrec_output, ref fakturn_output, P8003InputData);


                    if (ret == DirectLateBoundError.DirectSecurityViolation || ret == DirectLateBoundError.DirectSystemLocked)
                    {
                        result.CalculationReturn = CalculationReturn.LanteTroSecurityFailed;
                    }
                    else
                    {
                        if (ret == DirectLateBoundError.DirectDataExpired)
                        {
                            result.CalculationReturn = CalculationReturn.LanteTroDataExpired;
                        }
                        else
                        {
                            if (ret == DirectLateBoundError.DirectTooBusy)
                                result.CalculationReturn = CalculationReturn.CalculationServerBusy;
                        }
                    }

                    if (P8003InputData == null)
                        CalculationService.LogWrite(Guid.Empty, Guid.Empty, ".calcOutput", xrec_output);
                    else
                        CalculationService.LogWrite(Guid.Empty, Guid.Empty, ".calcOutputP8003", xrec_output);

                    StreamWriter s = new StreamWriter(xrecOutputData, System.Text.Encoding.GetEncoding("UTF-8"));
                    s.Write(xrec_output);
                    s.Flush();

                    // clear any P8003 input data so it cannot be used repeatedly
                    P8003InputData = null;
                }
                catch (LateBoundException le)
                {
                    // Unlike the other overload, this one wraps a LateBoundException in a new
                    // LateBoundException.
                    throw new LateBoundException(le);
                }
                catch (CalculationException ce)
                {
                    // Only the message survives, with no prefix added.
                    throw new CalculationException(ce.Message);

                }
                catch (Exception Alpha2Exc3)
                {
                    AxTrace.TraceException(Alpha2Exc3.Message);
                    throw new CalculationException("Executing LanteTro", Alpha2Exc3);
                }
            }

            return result;
        }

        /// <summary>
        /// Gets/sets the P8003 input data.
        /// </summary>
        /// <value>The P8003 records.</value>
        public P8003Collection P8003InputData
        {
            get
            {
                return m_p8003Collection;
            }
            set
            {
                m_p8003Collection = value;
            }
        }

        /// <summary>
        /// Performs the actual lanteTro calc.
        /// </summary>
        /// <param name="inputXRecords">Inputxrecords.</param>
        /// <param name="outputXRecords">Outputxrecords.</param>
        /// <param name="outputFakturn">Outputfakturn.</param>
        /// <param name="p8003Records">P8003 records.</param>
        /// <returns></returns>
        protected DirectLateBoundError ExecuteLanteTro(
            string inputXRecords,
            ref string outputXRecords,
            ref string outputFakturn,
            P8003Collection p8003Records)
        {

            // TraceExit below is reached only on the normal return path; exceptions leave without
            // it.
            AxTrace.TraceEnter();
            DirectLateBoundError ret = DirectLateBoundError.DirectSuccess;

            String country = string.Empty;

            //create a random temp path.
            string tempDir = null;

            try
            {
                // The using block disposes the engine object when it ends, which happens before
                // the finally below deletes the P8003 files.
                using (DirectLateBound direct = new DirectLateBound())
                {
                    // Locking on the type object serialises calculations across all LanteTroEngine
                    // instances in the process. As a result, the P8003 load, the country setting
                    // and the CalcAndInvoice call of one caller never interleave with another's.
                    lock (typeof(LanteTroEngine))
                    {
                        // tempDir receives the base path, without extension, from LoadP8003File; a
                        // non-null value is what tells the finally block to delete the .dat and
                        // .idx files.
                        if (p8003Records != null && p8003Records.Count > 0)
                        {
                            tempDir = LoadP8003File(direct, p8003Records);
                        }

                        // When calculating for a configured country, ECS.CountryCode must be
                        // present and non-empty, or a CalculationException is thrown.
                        // LoadP8003File performs the same check, so when P8003 records are present
                        // the same country is set twice.
                        if (ConfigManager.GetBoolean("Calculation.MultipleCalculationCountry", false))
                        {
                            //CalculationServer is running on machine with different country (China) , but supporting other countries...  
                            if (!ConfigManager.TryGet<string>("ECS.CountryCode", out country) || string.IsNullOrEmpty(country))
                            {
                                throw new CalculationException("Invalid or Unavailable ECS Country Code");
                            }
                            direct.Country = country;
                        }

                        // The engine fills both outputs through the ref strings and reports its
                        // status only through the return code.
                        ret = direct.CalcAndInvoice(inputXRecords, ref outputXRecords, ref outputFakturn);

                        // In diagnostic mode, each call overwrites the same fixed file with the
                        // date, the return code and the XREC output.
                        if (ConfigManager.GetBoolean("CalcDiagnostics", false))
                            File.WriteAllText(@"D:\CalcResult.txt", DateTime.Now.ToLongDateString() + "|" + ret.ToString() + "|" + outputXRecords);
                    }

                    // Appends a closing record of exactly 128 characters ("99" plus 126 spaces),
                    // matching the record length that RemoveAdditionalOutput90 and FormatReport
                    // step through. It is added outside the lock and before the return code is
                    // checked.
                    outputXRecords += "99";
                    outputXRecords += new string(' ', 126);

                    // These five codes return normally so that Calculate can map them. Every other
                    // code, such as DirectInternalError, becomes a CalculationException reading
                    // "LanteTro Returned <code>", which the catch below rewraps with its message
                    // only.
                    switch (ret)
                    {
                        case DirectLateBoundError.DirectSuccess:
                        case DirectLateBoundError.DirectDataUpdateRequired:
                        case DirectLateBoundError.DirectSecurityViolation:
                        case DirectLateBoundError.DirectSystemLocked:
                        case DirectLateBoundError.DirectTooBusy:
                            break;

                        default:
                            throw new CalculationException("LanteTro Returned " + ret.ToString());
                    }
                }
            }
            catch (LateBoundException le)
            {
                throw le;
            }
            catch (CalculationException ce)
            {
                // A CalculationException, including the country-code and return-code ones above,
                // is rethrown with its message only.
                throw new CalculationException(ce.Message);
            }
            catch (Exception Alpha2Exc3)
            {
                // In diagnostic mode, the exception text is written to the same fixed file along
                // with whatever outputXRecords held at the time of the failure.
                if (ConfigManager.GetBoolean("CalcDiagnostics", false))
                {
                    File.WriteAllText(@"D:\CalcResult.txt", DateTime.Now.ToLongDateString() + "|" + ret.ToString() + "|" + outputXRecords + "Exception: " + Alpha2Exc3.ToString());
                }
                AxTrace.TraceException(Alpha2Exc3.Message);
                throw new CalculationException("Executing LanteTro", Alpha2Exc3);
            }
            finally
            {
                // remove the temporary P8003 files
                if (null != tempDir)
                {
                    // This runs on success and failure alike. If either delete throws, the
                    // CalculationException raised here replaces any exception already leaving the
                    // method. File.Delete does not throw when the file is simply absent.
                    try
                    {
                        File.Delete(tempDir + ".dat");
                        File.Delete(tempDir + ".idx");
                        AxTrace.TraceMessage("Deleted temporary p8003 file " + tempDir);
                    }
                    catch (Exception e)
                    {
                        throw new CalculationException("Deleting temporary p8003 file " + tempDir, e);
                    }
                }
            }
            AxTrace.TraceExit();
            return ret;
        }

        /// <summary>
        /// Performs the actual lanteTro calc.
        /// </summary>
        /// <param name="inputXRecords">Inputxrecords.</param>
        /// <param name="outputXRecords">Outputxrecords.</param>
        /// <param name="outputFakturn">Outputfakturn.</param>
        /// <param name="p8003Records">P8003 records.</param>
        /// <param name="selectedPaintLevel">selected paint level instruction.</param>
        /// <returns></returns>
        protected DirectLateBoundError ExecuteLanteTro(
              string inputXRecords,
              ref string outputXRecords,
              ref string outputFakturn,
              P8003Collection p8003Records,
              string selectedPaintLevel)
        {

            AxTrace.TraceEnter();

            DirectLateBoundError ret = DirectLateBoundError.DirectSuccess;

            string country = string.Empty;

            //create a random temp path.
            string tempDir = string.Empty;
            string fullP8003FileName = null;
            int tempDirStatus;

            try
            {
                using (DirectLateBound direct = new DirectLateBound())
                {
                    lock (typeof(LanteTroEngine))
                    {
                        // The temporary directory is created, filled and removed while the lock is
                        // held, because Mfextmap.dat is a single file under LanteTroDirectory and
                        // is pointed at this directory only for the duration of this call.
                        tempDir = CreateTemporaryDirectory();
                        try
                        {
                        // Must run before CalcAndInvoice: it copies the P8000 files for the chosen
                        // level into tempDir and repoints the P8000 line of Mfextmap.dat there.
                        ConfigureP8000FileForPaintLevels(selectedPaintLevel, tempDir);

                        if (p8003Records != null && p8003Records.Count > 0)
                        {
                            // Here the P8003 base path gets its own variable, because tempDir
                            // already names the paint-level directory; the outer finally deletes
                            // the P8003 files by this name.
                            fullP8003FileName = LoadP8003File(direct, p8003Records);
                        }

                        if (ConfigManager.GetBoolean("Calculation.MultipleCalculationCountry", false))
                        {
                            //CalculationServer is running on machine with different country (China) , but supporting other countries...  
                            if (!ConfigManager.TryGet<string>("ECS.CountryCode", out country) || string.IsNullOrEmpty(country))
                            {
                                throw new CalculationException("Invalid or Unavailable ECS Country Code");
                            }

                            direct.Country = country;
                        }

                        ret = direct.CalcAndInvoice(inputXRecords, ref outputXRecords, ref outputFakturn);

                        if (ConfigManager.GetBoolean("CalcDiagnostics", false))
                            File.WriteAllText(@"D:\CalcResult.txt", DateTime.Now.ToLongDateString() + "|" + ret.ToString() + "|" + outputXRecords);
                        }
                        finally
                        {
                            // This inner finally removes the directory and restores the P8000 line
                            // before the lock is released, even if the calculation threw. A
                            // failure in that cleanup only yields status 0 and raises nothing.
                            tempDirStatus = DeleteTemporaryDirectory(tempDir);
                        }
                    }

                    outputXRecords += "99";
                    outputXRecords += new string(' ', 126);

                    switch (ret)
                    {
                        case DirectLateBoundError.DirectSuccess:
                        case DirectLateBoundError.DirectDataUpdateRequired:
                        case DirectLateBoundError.DirectSecurityViolation:
                        case DirectLateBoundError.DirectSystemLocked:
                        case DirectLateBoundError.DirectTooBusy:
                            break;

                        default:
                            throw new CalculationException("LanteTro Returned " + ret.ToString());
                    }
                }
            }
            catch (LateBoundException le)
            {
                // Here a LateBoundException is wrapped in a new one rather than passed through.
                throw new LateBoundException(le);
            }
            catch (CalculationException ce)
            {
                throw new CalculationException(ce.Message);
            }
            catch (Exception Alpha2Exc3)
            {
                AxTrace.TraceException(Alpha2Exc3.Message);
                throw new CalculationException("Executing LanteTro", Alpha2Exc3);
            }
            finally
            {
                // remove the temporary P8003 files
                if (null != fullP8003FileName)
                {
                    try
                    {
                        File.Delete(fullP8003FileName + ".dat");
                        File.Delete(fullP8003FileName + ".idx");
                        AxTrace.TraceMessage("Deleted temporary p8003 file " + fullP8003FileName);
                    }
                    catch (Exception e)
                    {
                        throw new CalculationException("Deleting temporary p8003 file " + fullP8003FileName, e);
                    }
                }

            }

            AxTrace.TraceExit();
            return ret;
        }

        #region Update Direct

        /// <summary>
        /// Checks that OffDataDirectory and LanteTroDirectory are both configured and exist, then
        /// rewrites direct.ini and Mfextmap.dat inside LanteTroDirectory to point at the OffData
        /// directory. File names are appended without a separator, so LanteTroDirectory must end
        /// with one: "lt\" gives "lt\direct.ini", whereas "lt" would give "ltdirect.ini".
        /// </summary>
        private static void UpdateLanteTroDirectories()
        {
            //if OffData and LanteTro directories are not specified in config get out of here.
            if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["OffDataDirectory"]))
            {
                throw new ConfigurationErrorsException(Properties.Resources.InvalidOffDataDirectorySetting);
            }

            if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["LanteTroDirectory"]))
            {
                throw new ConfigurationErrorsException(Properties.Resources.InvalidLanteTroDirectorySetting);
            }

            var offdataDir = ConfigurationManager.AppSettings["OffDataDirectory"];

            var lanteTroDir = ConfigurationManager.AppSettings["LanteTroDirectory"];

            if (!Directory.Exists(offdataDir))
            {
                throw new ConfigurationErrorsException(Properties.Resources.InvalidOffDataDirectorySetting);
            }

            if (!Directory.Exists(lanteTroDir))
            {
                throw new ConfigurationErrorsException(Properties.Resources.InvalidLanteTroDirectorySetting);
            }


            UpdateDirectIniFile(offdataDir, lanteTroDir + @"direct.ini");

            UpdateMfextmapDatFile(offdataDir, lanteTroDir + @"Mfextmap.dat");
        }

        /// <summary>
        /// Updates the direct init file.
        /// </summary>
        /// <param name="offdataDir">The offdata dir.</param>
        /// <param name="directIniFilePath">The direct ini file path.</param>
        private static void UpdateDirectIniFile(string offdataDir, string directIniFilePath)
        {
            // A missing file raises FileNotFoundException before anything is written.
            if (!File.Exists(directIniFilePath))
            {
                throw new FileNotFoundException(Properties.Resources.DirectIniFileNotFound);
            }

            var allLines = File.ReadAllLines(directIniFilePath);

            for (int i = 0; i < allLines.Length; i++)
            {
                // The Contains and IndexOf test together mean "starts with": "DATA=old" becomes
                // "DATA=" plus offdataDir. A line with UNZIPPATH= anywhere in it is replaced by
                // UNZIPPATH= plus the same path, and all other lines are kept as read.
                if (allLines[i].Contains("DATA=") && allLines[i].IndexOf("DATA=") == 0)
                {
                    allLines[i] = "DATA=" + offdataDir;
                }
                else if (allLines[i].Contains("UNZIPPATH="))
                {
                    allLines[i] = "UNZIPPATH=" + offdataDir;
                }
            }

            File.WriteAllLines(directIniFilePath, allLines);
        }

        /// <summary>
        /// Updates the mfextmap dat file.
        /// </summary>
        /// <param name="offdataDir">The offdata dir.</param>
        /// <param name="mfextmapDatFilePath">The mfextmap dat file path.</param>
        private static void UpdateMfextmapDatFile(string offdataDir, string mfextmapDatFilePath)
        {
            if (!File.Exists(mfextmapDatFilePath))
            {
                throw new FileNotFoundException(Properties.Resources.MfextmapDatFileNotFound);
            }

            var allLines = File.ReadAllLines(mfextmapDatFilePath);

            for (int i = 0; i < allLines.Length; i++)
            {
                // The tests run in this order, all as substring matches, and the first match wins.
                // A line mentioning both P8000 and VAL becomes a P8000 line, and any line
                // containing VAL, e.g. one naming CAPVAL, becomes the VAL line. Lines matching
                // none of them, such as one naming only P8003, are left as they are. P8001 alone
                // points at the directory rather than a file, and offdataDir must end with a
                // separator for the file names to join correctly.
                if (allLines[i].Contains("P8000"))
                {
                    allLines[i] = "P8000 " + offdataDir + "P8000.DAT";
                }
                else if (allLines[i].Contains("P8001"))
                {
                    allLines[i] = "P8001 " + offdataDir;
                }
                else if (allLines[i].Contains("P8002"))
                {
                    allLines[i] = "P8002 " + offdataDir + "P8002.DAT";
                }
                else if (allLines[i].Contains("P8004"))
                {
                    allLines[i] = "P8004 " + offdataDir + "P8004.DAT";
                }
                else if (allLines[i].Contains("AGEN"))
                {
                    allLines[i] = "AGEN " + offdataDir + "AGEN.DAT";
                }
                else if (allLines[i].Contains("VAL"))
                {
                    allLines[i] = "VAL " + offdataDir + "CAPVAL.DAT";
                }
                else if (allLines[i].Contains("FAKTURN"))
                {
                    allLines[i] = "FAKTURN " + offdataDir + "FAKTURN.DAT";
                }

            }

            File.WriteAllLines(mfextmapDatFilePath, allLines);
        }

        private static void UpdateMfextmapDatFileForPaintLevels(string offdataDir, string mfextmapDatFilePath, string tempDir)
        {
            if (!File.Exists(mfextmapDatFilePath))
            {
                throw new FileNotFoundException(Properties.Resources.MfextmapDatFileNotFound);
            }

            var allLines = File.ReadAllLines(mfextmapDatFilePath);

            for (int i = 0; i < allLines.Length; i++)
            {
                // Only P8000 lines change. A non-empty tempDir points them at tempDir\P8000.DAT,
                // and an empty one points them back at the OffData copy. This variant inserts its
                // own backslash before the file name, unlike UpdateMfextmapDatFile.
                if (allLines[i].Contains("P8000"))
                {
                    if (!string.IsNullOrEmpty(tempDir))
                        allLines[i] = "P8000 " + tempDir + @"\P8000.DAT";
                    else
                        allLines[i] = "P8000 " + offdataDir + @"\P8000.DAT";
                }
            }

            File.WriteAllLines(mfextmapDatFilePath, allLines);
        }

        #endregion

        /// <summary>
        /// Stages the P8000 index and data files for a paint level in tempFolder and repoints
        /// Mfextmap.dat at them, after the same configuration checks as UpdateLanteTroDirectories.
        /// </summary>
        private static void ConfigureP8000FileForPaintLevels(string selectedLevel, string tempFolder)
        {
            //if OffData and LanteTro directories are not specified in config, get out of here.
            if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["OffDataDirectory"]))
            {
                throw new ConfigurationErrorsException(Properties.Resources.InvalidOffDataDirectorySetting);
            }

            if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["LanteTroDirectory"]))
            {
                throw new ConfigurationErrorsException(Properties.Resources.InvalidLanteTroDirectorySetting);
            }

            var offdataDir = ConfigurationManager.AppSettings["OffDataDirectory"];
            var lanteTroDir = ConfigurationManager.AppSettings["LanteTroDirectory"];

            // selectedLevel must not be null, because it is trimmed before the try block and a
            // failure here is not wrapped.
            string cleanPaintLevel = selectedLevel.Trim();

            try
            {
                FileInfo fi = null;
                // The first file in OffData whose name starts with P8005, if there is one, is
                // copied alongside the P8000 pair under its own name.
                var p8005files = Directory.GetFiles(offdataDir, "P8005*");
                if (p8005files.Length>0) fi = new FileInfo(p8005files[0]);
                    
                // Matching is case-sensitive after trimming: " E " selects the p8000_e files,
                // while "e", an empty string or any other value falls back to the base p8000
                // files. The branches differ only in their source names; the copies are always
                // named p8000.idx and p8000.dat.
                switch (cleanPaintLevel)
                {
                    case "E":
                        File.Copy(offdataDir + "p8000_e.idx", tempFolder + @"\p8000.idx");
                        File.Copy(offdataDir + "p8000_e.dat", tempFolder + @"\p8000.dat");
                        if (fi != null)
                            File.Copy(offdataDir + fi.Name, Path.Combine(tempFolder,fi.Name));
                        UpdateMfextmapDatFileForPaintLevels(offdataDir, lanteTroDir + @"Mfextmap.dat", tempFolder);
                        break;
                    case "M":
                        File.Copy(offdataDir + "p8000_m.idx", tempFolder + @"\p8000.idx");
                        File.Copy(offdataDir + "p8000_m.dat", tempFolder + @"\p8000.dat");
                        if (fi != null)
                            File.Copy(offdataDir + fi.Name, Path.Combine(tempFolder, fi.Name));
                        UpdateMfextmapDatFileForPaintLevels(offdataDir, lanteTroDir + @"Mfextmap.dat", tempFolder);
                        break;
                    case "T":
                        File.Copy(offdataDir + "p8000_t.idx", tempFolder + @"\p8000.idx");
                        File.Copy(offdataDir + "p8000_t.dat", tempFolder + @"\p8000.dat");
                        if (fi != null)
                            File.Copy(offdataDir + fi.Name, Path.Combine(tempFolder, fi.Name));
                        UpdateMfextmapDatFileForPaintLevels(offdataDir, lanteTroDir + @"Mfextmap.dat", tempFolder);
                        break;
                    default:
                        File.Copy(offdataDir + "p8000.idx", tempFolder + @"\p8000.idx");
                        File.Copy(offdataDir + "p8000.dat", tempFolder + @"\p8000.dat");
                        if (fi != null)
                            File.Copy(offdataDir + fi.Name, Path.Combine(tempFolder, fi.Name));
                        UpdateMfextmapDatFileForPaintLevels(offdataDir, lanteTroDir + @"Mfextmap.dat", tempFolder);
                        break;

                }
            }
            catch (Exception e)
            {
                // Any copy or rewrite failure, including a target file that already exists or a
                // missing source, is wrapped in a ConfigException that names the level.
                throw new ConfigException("Configuring P8000 file for paint level " + cleanPaintLevel, e);
            }

        }

        protected string LoadP8003File(DirectLateBound direct, P8003Collection p8003Records)
        {
            // Builds a unique name in the system temp folder, using the GUID's "N" format of 32
            // hex digits without hyphens. The engine is given that name plus ".dat", and the name
            // is returned without an extension so callers can delete both the .dat and .idx files
            // afterwards.
            string tempDir = Path.GetTempPath() + @"\P8003_" + System.Guid.NewGuid().ToString("N");
            string tempFileName = tempDir + ".dat";
            string country = string.Empty;

            try
            {
                if (ConfigManager.GetBoolean("Calculation.MultipleCalculationCountry", false))
                {
                    //CalculationServer is running on machine with different country (China) , but supporting other countries...  
                    if (!ConfigManager.TryGet<string>("ECS.CountryCode", out country) || string.IsNullOrEmpty(country))
                    {
                        throw new CalculationException("Invalid or Unavailable ECS Country Code");
                    }

                    direct.Country = country;
                }

                direct.P8003File = tempFileName;
                // The records are handed to the engine as the text produced by the collection's
                // ToString.
                direct.LoadP8003(p8003Records.ToString());
            }
            catch (Exception e)
            {
                // Every failure, including the country-code check, is wrapped with the temporary
                // path in its message.
                throw new CalculationException("LoadP8003File - Creating Temporary P8003 File in " + tempDir, e);
            }

            return tempDir;
        }

        // Separates the 90 records that are only added for the additional output90 feature
        public static void RemoveAdditionalOutput90(AssessmentDocument document, Stream input, Stream output, Stream output90stream)
        {
            // Walks the input in 128-character records. Leading records that start with 'H' or 'K'
            // go to the output90 text. The first other record switches writeOnly960Records on,
            // after which every record, H and K included, goes to the main text. With
            // ForceFullOutput90Mappings on, that switch never happens and non-H/K records are
            // dropped from both texts. E.g. records H, K, A, H give output90 H, K and main A, H.
            // The input length must be a multiple of 128, or the last Substring throws.
            AxTrace.TraceEnter();

            input.Seek(0, SeekOrigin.Begin);
            string xrecData;
            StringBuilder builder = new StringBuilder();
            StringBuilder output90Builder = new StringBuilder();
            // Decoded with StreamReader's default UTF-8 handling; the reader is not disposed, so
            // input stays open for the rewrite below.
            StreamReader sr = new StreamReader(input);
            xrecData = sr.ReadToEnd();
            input.Seek(0, SeekOrigin.Begin);
            int index = 0;
            bool writeOnly960Records = false;
            bool areIdRecordsWritten = false;
            byte[] xrecOutputBytes;

            while (index < xrecData.Length)
            {
                char c = xrecData[index];

                if (!writeOnly960Records && (c == 'H' || c == 'K'))
                {
                    if (document != null)
                    {
                        try
                        {
                            // Block type 135 counts as an existing identification record. The
                            // first H/K record with a higher block type and no 135 before it gets
                            // a generated vehicle identification record inserted ahead of it. A
                            // record that cannot be parsed is only traced and is still copied.
                            Output90Key key = new Output90Key(xrecData.Substring(index, 128));

                            // If there already is an identification record or none was found before a later block, generate a new one.
                            if (key.BlockType == 135)
                                areIdRecordsWritten = true;
                            else if (key.BlockType > 135 && !areIdRecordsWritten)
                            {
                                areIdRecordsWritten = true;
                                output90Builder.Append(Output90Mapper.GenerateVehicleIdentificationOutput(document));
                            }
                        }
                        catch (Exception e)
                        {
                            AxTrace.TraceException(e);
                        }
                    }

                    output90Builder.Append(xrecData.Substring(index, 128));
                }
                else
                {
                    // unless full output90 mappings are forced, only the remaining records are written
                    if (!ConfigManager.GetBoolean("ForceFullOutput90Mappings", false))
                    {
                        writeOnly960Records = true;
                        builder.Append(xrecData.Substring(index, 128));
                    }
                        
                }

                index += 128;
            }

            xrecData = builder.ToString();

            xrecOutputBytes = null;
            // output90stream receives the H/K records as UTF-8 and is rewound for the caller.
            xrecOutputBytes = Encoding.UTF8.GetBytes(output90Builder.ToString());
            output90stream.Write(xrecOutputBytes, 0, xrecOutputBytes.Length);
            output90stream.Seek(0, SeekOrigin.Begin);

            // input is truncated and rewritten as the output90 text followed by the remaining
            // records, so afterwards it holds both parts, output90 first, and is left rewound.
            input.Seek(0, SeekOrigin.Begin);
            input.SetLength(0);
            input.Write(xrecOutputBytes, 0, xrecOutputBytes.Length);

            // output receives only the remaining records, encoded as ASCII, and is rewound.
            xrecOutputBytes = ASCIIEncoding.ASCII.GetBytes(xrecData);
            output.Write(xrecOutputBytes, 0, xrecOutputBytes.Length);
            output.Seek(0, SeekOrigin.Begin);

            input.Write(xrecOutputBytes, 0, xrecOutputBytes.Length);
            input.Flush();
            input.Seek(0, SeekOrigin.Begin);
            AxTrace.TraceExit();
        }

        public static string FormatReport(string originalReport)
        {
            // Splits the report into 128-character chunks, drops the first character of each and
            // puts each remainder on its own line; a final chunk of one character adds nothing.
            // E.g. a 256-character report gives two lines of 127 characters. The ASCII round trip
            // replaces any non-ASCII character with '?'.
            StringBuilder reformattedReport = new StringBuilder();
            using (StringReader reader = new StringReader(originalReport))
            {
                int index = 0, charsRead = 0;
                char[] charChunk = new char[128];
                // index is always 0, so each read refills the buffer from its start, and charsRead
                // bounds the part of the buffer that is used.
                while ((charsRead = reader.Read(charChunk, index, 128)) > 0)
                {
                    //Read the first character as ASCII and strip it.
                    string tempString = ASCIIEncoding.ASCII.GetString(ASCIIEncoding.ASCII.GetBytes(charChunk, 0, charsRead));
                    if (charsRead > 1) 
                    {
                        tempString = tempString.Substring(1, charsRead - 1);

                        reformattedReport.AppendLine(tempString);
                    }

                }
            }

            // In diagnostic mode, the result also overwrites a fixed file.
            if (ConfigManager.GetBoolean("CalcDiagnostics", false))
                File.WriteAllText(@"c:\report.txt", reformattedReport.ToString());

            return reformattedReport.ToString();
        }

        private static string CreateTemporaryDirectory()
        {
            // Creates a uniquely named directory directly under OffDataDirectory, joined without a
            // separator and named with the GUID's default hyphenated format, and returns its full
            // path. Any failure is wrapped in a ConfigException.
            var guid = Guid.NewGuid();
            var offdataDir = ConfigurationManager.AppSettings["OffDataDirectory"];

            var destinationPath = offdataDir + guid.ToString();
            var tempDirPath = string.Empty;

            try
            {
                var parentDirInfo = Directory.CreateDirectory(destinationPath);

                if (parentDirInfo != null)
                {
                    destinationPath = parentDirInfo.FullName;
                }
            }
            catch (Exception e)
            {
                throw new ConfigException("Error creating temp directory for p8000 file" + destinationPath, e);
            }

            return destinationPath;
        }

        private int DeleteTemporaryDirectory(string tempDir)
        {
            // Deletes the directory recursively and then points the P8000 lines of Mfextmap.dat
            // back at OffDataDirectory. Returns 1 when both steps succeed and 0 on any exception;
            // because both steps share one try block, a failed delete also skips the restore.
            try
            {
                Directory.Delete(tempDir, true);
                var offdataDir = ConfigurationManager.AppSettings["OffDataDirectory"];
                var mfextmapDatFile = ConfigurationManager.AppSettings["LanteTroDirectory"] + "Mfextmap.dat";
                UpdateMfextmapDatFileForPaintLevels(offdataDir, mfextmapDatFile, string.Empty);
                return 1;
            }
            catch (System.Exception)
            {
                return 0;
            }
        }

        }
}
