/*
 * Runs Oracle stored procedures for ticket requests, vehicle document searches, a batch
 * registration call, inpart order processing and pre-creation checks on assessments. It also
 * checks a list of block codes against ValidBlockCode rows. Each database method gets its
 * connection from the OraclePersistence passed in and builds a stored-procedure command with named
 * parameters. It executes the command, reads any output parameters and calls CloseConnection in a
 * finally block. Failures inside the try are rethrown as DocumentCommandsException wrapping the
 * original. Guids are bound as RAW values taken from Guid.ToByteArray, so rows written here match
 * only keys converted the same way.
 */
namespace Garvidor.Enterprise.Architectural
{
   using System;
   using System.Collections.Generic;
   using System.Data;
   using Garvidor.Common.Persistence;
   using System.Data.SqlClient;
   using Oracle.DataAccess.Client;
   using Oracle.DataAccess.Types;
   using System.IO;
   using Garvidor.Enterprise.Entities;
   using System.Linq;
   using Garvidor.Common.BaseEntities;
   using Utils;

   public partial class DocumentCommands
    {
        
        /// <summary>
        /// Sets the status of one ticket request and stamps it with the current UTC time. The
        /// connection is opened before the try, so the CloseConnection in finally is always reached
        /// once the try starts.
        /// </summary>
        public static void UpdateTicketRequestStatus(OraclePersistence inPersistence, Guid TicketRequestId, int newStatus)
        {

            inPersistence.OpenConnection();
            try
            {
                using (OracleCommand command = new OracleCommand("DOCUMENTCOMMANDS_NET.UpdateTicketRequestStatus",
                                                   inPersistence.OpenConnection().OracleConnection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    OracleParameter pReqId = command.Parameters.Add(new OracleParameter("inTicketReqId", OracleDbType.Raw));
                    OracleParameter pStatus = command.Parameters.Add(new OracleParameter("inStatus", OracleDbType.Int32));
                    OracleParameter pDate = command.Parameters.Add(new OracleParameter("inUpdateDate", OracleDbType.Date));
                    // Guid.ToByteArray stores the first three groups little-endian, so the RAW
                    // bytes differ from the Guid's printed hex order.
                    pReqId.Value = TicketRequestId.ToByteArray();
                    pStatus.Value = newStatus;
                    // Oracle DATE carries no time zone, so the stored value is UTC only by
                    // convention and must be read back as UTC.
                    pDate.Value = DateTime.UtcNow;
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception exception)
            {
                // Wrapping means callers catch a single exception type whatever went wrong:
                // connection, binding or the procedure itself.
                throw new DocumentCommandsException(exception);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Writes an error message to the log for a ticket request, with a UTC timestamp. The
        /// command is built before the try, so opening the connection happens outside the wrapping
        /// catch.
        /// </summary>
        public static void LogTicketLoggingRequestException(OraclePersistence inPersistence, Guid TicketRequestId, String errorMessage)
        {
            OracleCommand command = new OracleCommand("DOCUMENTCOMMANDS_NET.InsertTicketRequestLog",
                                                   inPersistence.OpenConnection().OracleConnection);
            try
            {
                command.CommandType = CommandType.StoredProcedure;
                OracleParameter pReqId = command.Parameters.Add(new OracleParameter("inTicketReqId", OracleDbType.Raw));
                OracleParameter pDate = command.Parameters.Add(new OracleParameter("inLogTime", OracleDbType.Date));
                // NClob lets the message exceed the length limits of a Varchar2 parameter.
                OracleParameter pMessage = command.Parameters.Add(new OracleParameter("inLogMessage", OracleDbType.NClob));
                pReqId.Value = TicketRequestId.ToByteArray();
                pDate.Value = DateTime.UtcNow;
                pMessage.Value = errorMessage;
                command.ExecuteNonQuery();
            }
            catch (Exception exception)
            {
                throw new DocumentCommandsException(exception);
            }
            finally
            {
                // The command is not in a using block, so it is disposed here before the
                // connection is closed.
                command.Dispose();
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Returns the document lines the procedure finds for a VIN within one work provider. The
        /// procedure sends back a single CLOB, and that CLOB is split into one list entry per line.
        /// A NULL or empty response gives an empty list, never null.
        /// </summary>
        public static List<String> SearchByVINWP(OraclePersistence persistence, String VIN, int workProviderCode)
        {
            List<String> Documents = new List<String>();
            String response = null;
            try
            {
                using (OracleCommand command = persistence.OpenConnection().CreateOracleCommand("DOCUMENTCOMMANDS_NET.SearchByVINWP"))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    OracleParameter pVIN = command.Parameters.Add(new OracleParameter("inVIN", OracleDbType.NVarchar2));
                    pVIN.Value = VIN;
                    OracleParameter pWorkProviderCode = command.Parameters.Add(new OracleParameter("inWorkProviderCode", OracleDbType.Int32));
                    pWorkProviderCode.Value = workProviderCode;
                    OracleParameter pResponse = command.Parameters.Add(new OracleParameter("outResponseData", OracleDbType.Clob));
                    pResponse.Direction = ParameterDirection.Output;
                    command.ExecuteNonQuery();
                    // A database NULL arrives as an Oracle type object whose IsNull is true, not
                    // as a C# null, so it is tested through INullable before casting.
                    if (!((INullable)pResponse.Value).IsNull)
                    {
                        OracleClob oracleReturnTypeCLOB = (OracleClob)pResponse.Value;
                        // The CLOB text is read here, while the connection is still open, because
                        // LOB content is fetched through the connection.
                        response = oracleReturnTypeCLOB.Value;
                    }
                }
            }
            catch (Exception exception)
            {
                throw new DocumentCommandsException(exception);
            }
            finally
            {
                persistence.CloseConnection();
            }
            // Splitting happens after the connection is closed, working on the plain string only.
            if (!String.IsNullOrEmpty(response))
            {
                using (StringReader reader = new StringReader(response))
                {
                    string line;
                    // ReadLine accepts \n, \r or \r\n and does not yield a final empty line. For
                    // example, "A\r\nB\n" gives ["A", "B"], while "A\n\nB" keeps an empty middle
                    // entry: ["A", "", "B"].
                    while ((line = reader.ReadLine()) != null)
                    {
                        Documents.Add(line);
                    }
                }
            }

            return Documents;
        }

        /// <summary>
        /// Same flow as SearchByVINWP, but it matches on a registration number, bound as
        /// inRegistration. The response CLOB is split into lines, and an empty list comes back when
        /// there is no response.
        /// </summary>
        public static List<String> SearchByRegNumberWP(OraclePersistence persistence, String regNumber, int workProviderCode)
        {
            List<String> Documents = new List<String>();
            String response = null;
            try
            {
                using (OracleCommand command = persistence.OpenConnection().CreateOracleCommand("DOCUMENTCOMMANDS_NET.SearchByRegNumbeWP"))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    OracleParameter pregNumber = command.Parameters.Add(new OracleParameter("inRegistration", OracleDbType.NVarchar2));
                    pregNumber.Value = regNumber;
                    OracleParameter pWorkProviderCode = command.Parameters.Add(new OracleParameter("inWorkProviderCode", OracleDbType.Int32));
                    pWorkProviderCode.Value = workProviderCode;
                    OracleParameter pResponse = command.Parameters.Add(new OracleParameter("outResponseData", OracleDbType.Clob));
                    pResponse.Direction = ParameterDirection.Output;
                    command.ExecuteNonQuery();
                    if (!((INullable)pResponse.Value).IsNull)
                    {
                        OracleClob oracleReturnTypeCLOB = (OracleClob)pResponse.Value;
                        response = oracleReturnTypeCLOB.Value;
                    }
                }
            }
            catch (Exception exception)
            {
                throw new DocumentCommandsException(exception);
            }
            finally
            {
                persistence.CloseConnection();
            }
            if (!String.IsNullOrEmpty(response))
            {
                using (StringReader reader = new StringReader(response))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        Documents.Add(line);
                    }
                }
            }

            return Documents;
        }

        /// <summary>
        /// Calls RegisterCofre, which takes no inputs and returns one number. The method returns
        /// that number, or 0 when the procedure leaves it NULL.
        /// </summary>
        public static int ProcessCofreSend(OraclePersistence persistence)
        {
            int result = 0;
            try
            {
                using (OracleCommand command = persistence.OpenConnection().CreateOracleCommand("DOCUMENTCOMMANDS_NET.RegisterCofre"))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    OracleParameter pResult = command.Parameters.Add(new OracleParameter("outResult", OracleDbType.Int16));
                    pResult.Direction = ParameterDirection.Output;
                    command.ExecuteNonQuery();
                    if (!((INullable)pResult.Value).IsNull)
                    {
                        // The Int16 output is an Oracle type object, so it is turned into an int
                        // through its string form.
                        result = Convert.ToInt32(pResult.Value.ToString());
                    }
                }
            }
            catch (Exception exception)
            {
                throw new DocumentCommandsException(exception);
            }
            finally
            {
                persistence.CloseConnection();
            }
            return result;
        }

        /// <summary>
        /// Checks the block codes in order and returns "1,code," when a code has no ValidBlockCode
        /// row. It returns "2,code,list" when a code appears in the '|'-separated incompatibility
        /// lists of the codes before it, where list is that code's own IncompatibilityCode. Only
        /// earlier codes' lists are checked against later codes. For example, if 10 lists "20|30",
        /// then ["10","20"] gives "2,20,&lt;20's list&gt;". If only 20 lists "10", the same input
        /// passes. A passing check returns string.Empty for zero or one code and null for two or
        /// more, since FirstOrDefault leaves null.
        /// </summary>
        public static string EvaluateBlockCodeCompatibility(OraclePersistence persistence, List<string> BlockCodes)
        {

            string evalBlockCode;
            string patitionValue = string.Empty;
            String[] inClusiones = null;
            List<string> inclusionCodes = new List<string>();
            EntityList<ValidBlockCode> oValidBlocks = new EntityList<ValidBlockCode>(0);

            for (int i = 0; i < BlockCodes.Count; i++)
            {
                // Each code is normalised through an int, so "007" becomes "7". A non-numeric code
                // throws here unwrapped, because there is no try in this method.
                evalBlockCode = Convert.ToInt32(BlockCodes[i]).ToString();

                if (i == 0)
                {
                    // One database search runs per code. The first code only seeds the
                    // incompatibility list; it cannot itself be found incompatible.
                    oValidBlocks = (EntityList<ValidBlockCode>)persistence.Search("BLOCKCODE = :BLOCKCODE", null, typeof(ValidBlockCode), new string[] { "BLOCKCODE" }, new object[] { evalBlockCode }, 0);
                    if (oValidBlocks.Count == 0)
                    {
                        return "1," + evalBlockCode + "," + string.Empty;
                    }
                    if (oValidBlocks[0].IncompatibilityCode != null)
                    {
                        inClusiones = oValidBlocks[0].IncompatibilityCode.Split('|');
                        // Incompatibility entries are stored exactly as split, without the int
                        // normalisation. An entry "07" therefore never matches the code "7".
                        inclusionCodes.AddRange(inClusiones);
                    }
                }
                else
                {
                    oValidBlocks = (EntityList<ValidBlockCode>)persistence.Search("BLOCKCODE = :BLOCKCODE", null, typeof(ValidBlockCode), new string[] { "BLOCKCODE" }, new object[] { evalBlockCode }, 0);

                    if (oValidBlocks.Count == 0)
                    {
                        return "1," + evalBlockCode + "," + string.Empty;
                    }
                    // Exact, case-sensitive string match against every entry gathered from the
                    // earlier codes.
                    patitionValue = inclusionCodes.FirstOrDefault(s => s == evalBlockCode);
                    if (string.IsNullOrEmpty(patitionValue))
                    {
                        if (oValidBlocks[0].IncompatibilityCode != null)
                        {
                            inClusiones = oValidBlocks[0].IncompatibilityCode.Split('|');
                            inclusionCodes.AddRange(inClusiones);
                        }
                    }
                    else
                    {
                        // The reported list is the current code's own IncompatibilityCode, not the
                        // list that contained it. It may be null, which concatenates as nothing.
                        return "2," + evalBlockCode + "," + oValidBlocks[0].IncompatibilityCode;
                    }
                }
            }

            return patitionValue;
        }

        /// <summary>
        /// Appends every element followed by a '.', so {"a","b"} becomes "a.b." with a trailing
        /// dot, and an empty array gives "".
        /// </summary>
        private static string ConvertStringArrayToString(string[] array)
        {
            // Concatenate all the elements into a StringBuilder.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            foreach (string value in array)
            {
                builder.Append(value);
                builder.Append('.');
            }
            return builder.ToString();
        }

        /// <summary>
        /// Loads the rows from the procedure's ref cursor output into a new DataTable. It returns
        /// an empty table when the cursor has no rows.
        /// </summary>
        public static DataTable GetUnprocessedinpartOrders(OraclePersistence inPersistence)
        {
            DataTable Orders = new DataTable(); ;

            inPersistence.OpenConnection();
            try
            {
                using (OracleCommand command = new OracleCommand("DOCUMENTCOMMANDS_NET.GetUnprocessedinpartOrders",
                                                   inPersistence.OpenConnection().OracleConnection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    OracleParameter OutInpartOrders = command.Parameters.Add("inpartOrders", OracleDbType.RefCursor);
                    OutInpartOrders.Direction = ParameterDirection.Output;
                    // The adapter executes the command itself, so no ExecuteNonQuery is needed.
                    // Fill reads the RefCursor output parameter.
                    using (OracleDataAdapter adapter = new OracleDataAdapter(command))
                    {
                        adapter.Fill(Orders);
                    }
                    // After Fill, the parameter value holds the ref cursor object. It is disposed
                    // explicitly because disposing the command does not cover it.
                    IDisposable refCursor = OutInpartOrders.Value as IDisposable;
                    if (refCursor != null)
                    {
                        refCursor.Dispose();
                    }
                }
            }
            catch (Exception exception)
            {
                throw new DocumentCommandsException(exception);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
            return Orders;
        }

        /// <summary>
        /// Marks an inpart order as finished with the given state. Unlike the other methods here,
        /// persistence is the last argument.
        /// </summary>
        public static void EndProcessInpart(Guid inpartOBID, AsyncProcStateEnum status, OraclePersistence inPersistence)
        {

            inPersistence.OpenConnection();
            try
            {
                using (OracleCommand command = new OracleCommand("DOCUMENTCOMMANDS_NET.EndProcessInpart",
                                                   inPersistence.OpenConnection().OracleConnection))
                {
                    command.CommandType = CommandType.StoredProcedure;
                    OracleParameter pReqId = command.Parameters.Add(new OracleParameter("inInpartOBID", OracleDbType.Raw));
                    OracleParameter pStatus = command.Parameters.Add(new OracleParameter("inStatus", OracleDbType.Int32));
                    pReqId.Value = inpartOBID.ToByteArray();
                    // The enum is sent as its underlying int, so the database must use the same
                    // numeric values as AsyncProcStateEnum.
                    pStatus.Value = (int)status;
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception exception)
            {
                throw new DocumentCommandsException(exception);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Asks AssessmentCreation.ValidateBeforeCreate whether an assessment can be created. It
        /// returns the procedure's result with its last character removed, and outputs the database
        /// server's date and a WAN value. A null assessment number, claim reference or company code
        /// fails at Trim. That failure is inside the try, so it surfaces as
        /// DocumentCommandsException.
        /// </summary>
        public static string ValidateBeforeCreateAssessment(string assessmentNumber, string claimReferenceNumber, string companyCodeInsurer, string companyCodeAssigned, string userAssigned, bool validateClaimreferenceNumber, string poolAssigned, OraclePersistence inPersistence, out DateTime serverDatetIme, out string WAN)
        {
            string result = string.Empty;
            // Set before the try because out parameters must be assigned on every normal return
            // path.
            serverDatetIme = DateTime.MinValue;

            OracleCommand command = new OracleCommand("AssessmentCreation.ValidateBeforeCreate",
                                                       inPersistence.OpenConnection().OracleConnection);
            try
            {
                command.CommandType = CommandType.StoredProcedure;
                OracleParameter pAssessmentNumber = command.Parameters.Add(new OracleParameter("inAssessmentNumber", OracleDbType.Varchar2));
                // Trim and upper-case make the check independent of the caller's spacing and case.
                // userAssigned is sent unchanged.
                pAssessmentNumber.Value = assessmentNumber.Trim().ToUpper();
                OracleParameter pClaimReferenceNumber = command.Parameters.Add(new OracleParameter("inClaimReferenceNumber", OracleDbType.Varchar2));
                pClaimReferenceNumber.Value = claimReferenceNumber.Trim().ToUpper();
                OracleParameter pCompanyCode = command.Parameters.Add(new OracleParameter("inCompanyCode", OracleDbType.Varchar2));
                pCompanyCode.Value = companyCodeInsurer.Trim().ToUpper();
                OracleParameter pCompanyCodeAssigned = command.Parameters.Add(new OracleParameter("inCompanyCodeAssigned", OracleDbType.Varchar2));
                pCompanyCodeAssigned.Value = companyCodeAssigned.Trim().ToUpper();
                OracleParameter pUserAssigned = command.Parameters.Add(new OracleParameter("inAssignedUser", OracleDbType.Varchar2));
                pUserAssigned.Value = userAssigned;
                OracleParameter pValidateClaimreferenceNumber = command.Parameters.Add(new OracleParameter("inValClaimsNumber", OracleDbType.Int32));
                // The flag is sent as -1 for true and 0 for false.
                pValidateClaimreferenceNumber.Value = validateClaimreferenceNumber ? -1 : 0;
                OracleParameter pPoolAssigned = command.Parameters.Add(new OracleParameter("inPoolAssigned", OracleDbType.Varchar2));
                // A null or empty pool is sent as "", and any other value is trimmed but keeps its
                // case.
                pPoolAssigned.Value = string.IsNullOrEmpty(poolAssigned) ? "" : poolAssigned.Trim();


                OracleParameter pResult = command.Parameters.Add(new OracleParameter("outResult", OracleDbType.Varchar2));
                pResult.Direction = ParameterDirection.Output;
                // ODP.NET needs a Size to allocate a Varchar2 output buffer, and this limits the
                // result to 50 characters.
                pResult.Size = 50;

                OracleParameter pServerDate = command.Parameters.Add(new OracleParameter("outServerDate", OracleDbType.Date));
                pServerDate.Direction = ParameterDirection.Output;

                OracleParameter pWAN = command.Parameters.Add(new OracleParameter("outWAN", OracleDbType.Varchar2));
                pWAN.Direction = ParameterDirection.Output;
                pWAN.Size = 50;
                command.ExecuteNonQuery();

                result = pResult.Value.ToString();
                // The Date output arrives as an OracleDate, and its Value gives the DateTime.
                serverDatetIme = ((OracleDate)pServerDate.Value).Value;
                WAN = (pWAN.Value).ToString();
                result = result.Trim();
                // After trimming, the final character is dropped. For example, "AB;" becomes "AB",
                // and a one-character result becomes "". An empty result stays empty.
                if (!string.IsNullOrEmpty(result))
                {
                    int strLen = result.Length;
                    result = result.Substring(0, (strLen - 1));
                }



            }
            catch (Exception exception)
            {
                throw new DocumentCommandsException(exception);
            }
            finally
            {
                command.Dispose();
                inPersistence.CloseConnection();
            }
            return result;
        }

        /// <summary>
        /// Calls the same procedure name with a work provider id instead of company codes, user and
        /// pool, and reads only outResult. The package must accept this set of parameter names. The
        /// result is trimmed and loses its last character, as in the other overload.
        /// </summary>
        public static string ValidateBeforeCreateAssessment(string assessmentNumber,
                                                            string claimReferenceNumber,
                                                            Guid workProviderId,
                                                            bool validateClaimreferenceNumber,
                                                            OraclePersistence inPersistence)
        {
            string result = string.Empty;
            OracleCommand command = new OracleCommand("AssessmentCreation.ValidateBeforeCreate",
                                                       inPersistence.OpenConnection().OracleConnection);
            try
            {
                command.CommandType = CommandType.StoredProcedure;
                OracleParameter pAssessmentNumber = command.Parameters.Add(new OracleParameter("inAssessmentNumber", OracleDbType.Varchar2));
                pAssessmentNumber.Value = assessmentNumber.Trim().ToUpper();
                OracleParameter pClaimReferenceNumber = command.Parameters.Add(new OracleParameter("inClaimReferenceNumber", OracleDbType.Varchar2));
                pClaimReferenceNumber.Value = claimReferenceNumber.Trim().ToUpper();
                OracleParameter pWorkProviderId = command.Parameters.Add(new OracleParameter("inWorkProviderId", OracleDbType.Raw));
                pWorkProviderId.Value = workProviderId.ToByteArray();
                OracleParameter pValidateClaimreferenceNumber = command.Parameters.Add(new OracleParameter("inValClaimsNumber", OracleDbType.Int32));
                // As in the other overload, true is sent as -1 and false as 0.
                pValidateClaimreferenceNumber.Value = validateClaimreferenceNumber ? -1 : 0;

                OracleParameter pResult = command.Parameters.Add(new OracleParameter("outResult", OracleDbType.Varchar2));
                pResult.Direction = ParameterDirection.Output;
                pResult.Size = 50;
                command.ExecuteNonQuery();

                result = pResult.Value.ToString();
                result = result.Trim();
                if (!string.IsNullOrEmpty(result))
                {
                    int strLen = result.Length;
                    // A result of "X;" becomes "X". Only the last character is removed, whatever
                    // it is.
                    result = result.Substring(0, (strLen - 1));
                }

            }
            catch (Exception exception)
            {
                throw new DocumentCommandsException(exception);
            }
            finally
            {
                command.Dispose();
                inPersistence.CloseConnection();
            }
            return result;
        }
    }
}
