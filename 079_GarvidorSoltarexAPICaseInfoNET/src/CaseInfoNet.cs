/*
 * Pushes an assessment into the CASEINFO Oracle schema through stored procedures and records
 * failures there. ExportAssessmentXml builds a version key, which is an MD5 hex hash over the
 * assessment id, number, state, authorisation status, event type code and transaction count. It
 * compares that key with the one read back for the assessment and sends the full XML as a CLOB
 * only when they differ or no key is stored. AllocateAssessment separately runs the allocation
 * procedure for an id and number. Both return enum statuses rather than throwing, and each
 * database call opens and closes its own connection.
 */
using System;
using System.Text;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Database.CaseInfoAePersistence;
using Oracle.DataAccess.Client;
using System.Security.Cryptography;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;

namespace Garvidor.SoltarexAPI.CaseInfoNET
{
    /// <summary>
    /// Enum to indicate the status of Allocate CaseInfo process.
    /// </summary>
    public enum AssessmentAllocationStatus
    {
        /// <summary>
        /// Returned by AllocateAssessment when the allocation procedure ran without raising an
        /// exception.
        /// </summary>
        AssessmentAllocated = 0,
        AlreadyAllocated = 1,
        InvalidAssessment = 2,
        /// <summary>
        /// Returned when the allocation procedure threw; the error has already been logged with
        /// process id 2.
        /// </summary>
        AssessmentAllocationException = 3,
        AllocationDeactivated = 4
    }

    /// <summary>
    /// Enum to indicate the status of Export Assessment Xml process.
    /// </summary>
    public enum AssessmentXmlExportStatus
    {
        /// <summary>
        /// Returned when the XML was sent, and also the value behind the Success alias below.
        /// </summary>
        XmlExported = 0,
        /// <summary>
        /// Returned when the freshly computed version key matches the key stored for the
        /// assessment, so nothing is written.
        /// </summary>
        AlreadyExported = 1,
        InvalidAssessment = 2,
        /// <summary>
        /// Returned when the insert procedure threw; the error has already been logged with process
        /// id 1.
        /// </summary>
        XmlExportException = 3,
        // name 036's AssessmentDocumentSaver tests
        Success = XmlExported
    }

    /// <summary>
    /// Stateless helpers; every method creates and disposes its own persistence object and
    /// connection, so calls do not share database state on the client side.
    /// </summary>
    public static class CaseInfoNet
    {
        #region Export Assessment Xml and Allocate CaseInfo Process

        /// <summary>
        /// Exports the entire assessment Xml to CASEINFO database.
        /// </summary>
        /// <param name="assessment"></param>
        /// <returns></returns>
        public static AssessmentXmlExportStatus ExportAssessmentXml(Assessment assessment, Guid sessionId)
        {
            // Stays empty unless an export actually happens, and is filled just before the CLOB is
            // written.
            string assessmentxml = string.Empty;
            bool isNewAssessmentVersion = false;

            if (assessment != null)
            {
                // Never empty for a non-null assessment, because GetMd5Hash always yields 32 hex
                // characters.
                string sHashKey = GenerateAssessmentVersionKey(assessment, sessionId);
                // Returns an empty string, never null, when no key is stored, when the procedure
                // returns one of two marker values, or when the lookup throws; each of these
                // routes the assessment into a fresh export.
                string sVersionKeyInfo = GetAssessmentVersionKeyInfo(assessment.AssessmentNumber, assessment.OBID);

                if (!string.IsNullOrEmpty(sHashKey) && !string.IsNullOrEmpty(sVersionKeyInfo))
                {
                    // Any difference in the hashed inputs, for example one more transaction on the
                    // assessment, changes the key and forces a re-export.
                    isNewAssessmentVersion = !(sHashKey.Equals(sVersionKeyInfo)) ? true : false;
                }
                else
                {
                    // Reached only when one key is empty; an empty stored key means the assessment
                    // is treated as never exported.
                    if (sVersionKeyInfo == String.Empty)
                    {
                        isNewAssessmentVersion = true;
                    }
                }

                if (isNewAssessmentVersion)
                {
                    using (CaseInfoAePersistence ciPersistence = new CaseInfoAePersistence())
                    {
                        // The same connection is needed later to create the temporary CLOB, which
                        // must belong to the connection the command runs on.
                        OracleConnection conn = ciPersistence.OpenConnection().OracleConnection;
                        OracleCommand command = new OracleCommand("CASEINFOCOMMANDS.InsertAssessmentDataSource", conn);
                        command.CommandType = System.Data.CommandType.StoredProcedure;
                        // Timeout in seconds, so the procedure may run for up to an hour before
                        // the provider aborts it.
                        command.CommandTimeout = 3600;
                        OracleParameter parA1 = new OracleParameter("inAssessmentId", OracleDbType.Raw, System.Data.ParameterDirection.Input);
                        OracleParameter parA2 = new OracleParameter("inAssessmentNumber", OracleDbType.NVarchar2, System.Data.ParameterDirection.Input);
                        OracleParameter parA3 = new OracleParameter("inAssessmentXML", OracleDbType.Clob, System.Data.ParameterDirection.Input);
                        OracleParameter parA4 = new OracleParameter("inAssessmentVerKey", OracleDbType.NVarchar2, System.Data.ParameterDirection.Input);
                        // The Guid goes to the Raw parameter as its 16-byte array.
                        parA1.Value = Guid.Empty != assessment.OBID ? assessment.OBID.ToByteArray() : Guid.Empty.ToByteArray();
                        // Null assessment numbers are sent as "N/A" rather than as a database
                        // null.
                        parA2.Value = assessment.IsNull.AssessmentNumber ? "N/A" : assessment.AssessmentNumber;
                        assessmentxml = GetAssessmentAsXml(assessment);

                        // "No info Available" was hard coded to ensure that assessmentxml is atleast not null or an empty string.
                        assessmentxml = string.IsNullOrEmpty(assessmentxml) ? "No info Available" : assessmentxml;

                        // Write CLOB manually.
                        Oracle.DataAccess.Types.OracleClob clobObj = new Oracle.DataAccess.Types.OracleClob(conn, false, false);
                        // Writes the whole string from offset 0, with length counted in characters
                        // to match the char array.
                        clobObj.Write(assessmentxml.ToCharArray(), 0, assessmentxml.Length);
                        parA3.Value = clobObj;

                        // The key is recomputed rather than reusing sHashKey, so the transaction
                        // count query runs a second time.
                        parA4.Value = GenerateAssessmentVersionKey(assessment, sessionId);
                        // Parameters are added in the order the procedure declares them.
                        command.Parameters.Add(parA1);
                        command.Parameters.Add(parA2);
                        command.Parameters.Add(parA3);
                        command.Parameters.Add(parA4);

                        try
                        {
                            command.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            // If logging itself fails it throws CaseInfoException, which escapes
                            // from this catch instead of returning the status.
                            CaseInfoNet.LogCaseInfoException(assessment.OBID, assessment.AssessmentNumber, ex.ToString(), 1);

                            return AssessmentXmlExportStatus.XmlExportException;
                        }
                        finally
                        {
                            // Releases the temporary CLOB and the command before the connection is
                            // closed, on both the success and the failure path.
                            clobObj.Dispose();
                            command.Dispose();
                            ciPersistence.CloseConnection();
                        }
                    }
                }
                else
                {
                    return AssessmentXmlExportStatus.AlreadyExported;
                }
            }
            else
            {
                // Logged under process id 99; LogCaseInfoException then replaces the number with
                // "Unknown" because the id is empty.
                CaseInfoNet.LogCaseInfoException(Guid.Empty, "Invalid Assessment", "Invalid Assessment", 99);

                return AssessmentXmlExportStatus.InvalidAssessment;
            }

            // Reached only after a successful insert, since the other branches return earlier.
            return AssessmentXmlExportStatus.XmlExported;
        }

        /// <summary>
        /// Allocates the case information for the assessment id and assessment number provided.
        /// </summary>
        /// <param name="assessmentId"></param>
        /// <param name="assessmentNumber"></param>
        /// <returns></returns>
        public static AssessmentAllocationStatus AllocateAssessment(Guid assessmentId, string assessmentNumber)
        {
            // Rejects the request before any connection is opened, so nothing is logged for
            // invalid input.
            if (assessmentId == Guid.Empty || string.IsNullOrEmpty(assessmentNumber))
            {
                return AssessmentAllocationStatus.InvalidAssessment;
            }
            else
            {
                using (CaseInfoAePersistence ciPersistence = new CaseInfoAePersistence())
                {
                    OracleConnection conn = ciPersistence.OpenConnection().OracleConnection;
                    OracleCommand command = new OracleCommand("CASEINFO_ALLOCATION.AllocateOverAllCaseInformation", conn);
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    command.CommandTimeout = 3600;
                    OracleParameter parA1 = new OracleParameter("AssessmentId", OracleDbType.Raw, System.Data.ParameterDirection.Input);
                    OracleParameter parA2 = new OracleParameter("AssessmentNumber", OracleDbType.NVarchar2, System.Data.ParameterDirection.Input);
                    // The Guid is sent as its 16-byte array to match the Raw parameter type.
                    parA1.Value = assessmentId.ToByteArray();
                    parA2.Value = string.IsNullOrEmpty(assessmentNumber) ? string.Empty : assessmentNumber;
                    command.Parameters.Add(parA1);
                    command.Parameters.Add(parA2);

                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from the logging call propagate out of this method.
                        CaseInfoNet.LogCaseInfoException(assessmentId, assessmentNumber, ex.ToString(), 2);

                        return AssessmentAllocationStatus.AssessmentAllocationException;
                    }
                    finally
                    {
                        command.Dispose();
                        ciPersistence.CloseConnection();
                    }
                }

                // Reached only when ExecuteNonQuery returned normally.
                return AssessmentAllocationStatus.AssessmentAllocated;
            }
        }

        /// <summary>
        /// Writes an error text to the CASEINFO exception log. errorMessage must not be null,
        /// because ToCharArray and Length are read from it.
        /// </summary>
        public static void LogCaseInfoException(Guid assessmentId, string assessmentNumber, string errorMessage, int processId)
        {
            // An empty id or an empty number causes both to be replaced, so a partially known
            // assessment is logged as Guid.Empty with "Unknown".
            if (assessmentId == Guid.Empty || string.IsNullOrEmpty(assessmentNumber))
            {
                assessmentId = Guid.Empty;
                assessmentNumber = "Unknown";
            }

            using (CaseInfoAePersistence ciPersistence = new CaseInfoAePersistence())
            {
                OracleConnection conn = ciPersistence.OpenConnection().OracleConnection;
                OracleCommand command = new OracleCommand("CASEINFOCOMMANDS.LogCaseInfoException", conn);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.CommandTimeout = 3600;
                OracleParameter parA1 = new OracleParameter("inAssessmentId", OracleDbType.Raw, System.Data.ParameterDirection.Input);
                OracleParameter parA2 = new OracleParameter("inAssessmentNumber", OracleDbType.NVarchar2, System.Data.ParameterDirection.Input);
                OracleParameter parA3 = new OracleParameter("inMessage", OracleDbType.Clob, System.Data.ParameterDirection.Input);
                // Declared as Int16, so process ids must fit in a 16-bit range; the callers in
                // this class pass 1, 2 and 99.
                OracleParameter parA4 = new OracleParameter("inProcessId", OracleDbType.Int16, System.Data.ParameterDirection.Input);
                parA1.Value = assessmentId.ToByteArray();
                parA2.Value = assessmentNumber;

                // Write CLOB manually.
                Oracle.DataAccess.Types.OracleClob clobObj = new Oracle.DataAccess.Types.OracleClob(conn, false, false);
                // The message goes through a CLOB because exception text from ToString can exceed
                // the size limits of an NVarchar2 parameter.
                clobObj.Write(errorMessage.ToCharArray(), 0, errorMessage.Length);
                parA3.Value = clobObj;

                parA4.Value = processId;
                command.Parameters.Add(parA1);
                command.Parameters.Add(parA2);
                command.Parameters.Add(parA3);
                command.Parameters.Add(parA4);

                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // Unlike the export and allocation methods, a logging failure is rethrown to
                    // the caller, wrapped in CaseInfoException.
                    throw new CaseInfoException(ex.ToString());
                }
                finally
                {
                    clobObj.Dispose();
                    command.Dispose();
                    ciPersistence.CloseConnection();
                }
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Gets the Assessment VersionKey Info 
        /// </summary>
        /// <param name="assessmentNumber"></param>
        /// <param name="assessmentId"></param>
        private static string GetAssessmentVersionKeyInfo(string assessmentNumber, Guid assessmentId)
        {
            string sVersionKeyInfo = string.Empty;

            using (CaseInfoAePersistence ciPersistence = new CaseInfoAePersistence())
            {
                OracleConnection conn = ciPersistence.OpenConnection().OracleConnection;
                OracleCommand command = new OracleCommand("CASEINFOCOMMANDS.GetAssessmentVersionKeyInfo", conn);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.CommandTimeout = 3600;

                OracleParameter parPA0 = new OracleParameter("inAssessmentId", OracleDbType.Raw, System.Data.ParameterDirection.Input);
                OracleParameter parPA1 = new OracleParameter("inAssessmentNumber", OracleDbType.NVarchar2, System.Data.ParameterDirection.Input);
                // Output parameter holding up to 250 characters, enough for the 32-character hash
                // key.
                OracleParameter parPA3 = new OracleParameter("outVersionKeyInfo", OracleDbType.NVarchar2, System.Data.ParameterDirection.Output);

                parPA3.Size = 250;
                // Lets the procedure return null; the INullable check below turns that into an
                // empty string.
                parPA3.IsNullable = true;

                parPA0.Value = assessmentId.ToByteArray();
                parPA1.Value = assessmentNumber;                
                
                command.Parameters.Add(parPA0);
                command.Parameters.Add(parPA1);
                command.Parameters.Add(parPA3);

                try
                {
                    command.ExecuteNonQuery();
                    sVersionKeyInfo = !((Oracle.DataAccess.Types.INullable)parPA3.Value).IsNull ? parPA3.Value.ToString() : string.Empty;
                    // These two values are not treated as keys; they are mapped to empty so the
                    // caller exports.
                    if (sVersionKeyInfo.Equals("TMR") || sVersionKeyInfo.Equals("NDF"))
                    { sVersionKeyInfo = string.Empty;}
                }
                catch (Exception)
                {
                    // Any lookup failure is swallowed and reads as no stored key, so an export is
                    // attempted rather than skipped.
                    sVersionKeyInfo = string.Empty;
                }
                finally
                {
                    command.Dispose();
                    ciPersistence.CloseConnection();
                }
            }
            return sVersionKeyInfo;
        }

        /// <summary>
        /// Returns the Xml full Assessment as string
        /// </summary>
        /// <param name="assessment"></param>
        /// <returns></returns>
        private static string GetAssessmentAsXml(Assessment assessment)
        {
            string assessmentXml = null;
            if (assessment != null)
                assessmentXml = ((DocumentEntity)assessment).ToXml(XmlOutputFlags.Full);
            return assessmentXml;
        }

        /// <summary>
        /// Generates the Hash Key based on Assessment VersionData
        /// </summary>
        /// <param name="assessment"></param>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        private static string GenerateAssessmentVersionKey(Assessment assessment, Guid sessionId)
        {
            string sKeyInfo = string.Empty;
            string sKey = string.Empty;
            if (assessment != null)
            {
                // The id is converted through the shared Oracle raw conversion so the key text is
                // built from the same representation that is used elsewhere.
                string sId = Garvidor.Common.DataConversions.ConvertGuidToOracleRaw(assessment.OBID);
                string sAssessmentNumber = assessment.IsNull.AssessmentNumber ? string.Empty : assessment.AssessmentNumber;
                string sState = Convert.ToInt32(assessment.State).ToString();
                // Enum values are hashed as their integers, so renaming a member leaves the key
                // unchanged, but renumbering it changes the key.
                string sAuthorisationStatus = Convert.ToInt32(assessment.Authorisation.AuthorisationStatus).ToString();
                // A missing event, event type or code contributes an empty string instead of
                // throwing.
                string sEventType = ((assessment.Events != null) && (assessment.Events.EventType != null) && (assessment.Events.EventType.Code != null)) ? assessment.Events.EventType.Code : string.Empty;

                //Get total transaction
                int txns = GetAssessmentTotalTransactions(assessment.OBID, sessionId);                

                // Joined without separators. For example, with number "A1", state 2, authorisation
                // status 1, event code "X" and 3 transactions, the text is the raw id followed by
                // "A121X3".
                sKeyInfo = sId + sAssessmentNumber + sState + sAuthorisationStatus + sEventType + txns.ToString();

                // A new MD5 instance is created and disposed per key, so no hash object is shared
                // between calls.
                using (MD5 oMd5HashObject = MD5.Create())
                {
                    sKey = GetMd5Hash(oMd5HashObject, sKeyInfo);
                }
            }

            return sKey;
        }

        /// <summary>
        /// Counts the transactions recorded for the assessment
        /// </summary>
        /// <param name="assessmentId"></param>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        private static int GetAssessmentTotalTransactions(Guid assessmentId, Guid sessionId)
        {
            int iTotalTransactions = 0;
            // Uses the session-bound AE persistence rather than CaseInfoAePersistence, so the
            // count comes from the connection tied to sessionId.
            using (Garvidor.Enterprise.Database.AEPersistence persistence = new Garvidor.Enterprise.Database.AEPersistence(sessionId))
            {
                persistence.OpenConnection();
                StringBuilder sbQuery = new StringBuilder();
                sbQuery.Append("SELECT COUNT(*) FROM V_TRANSACTIONS VT");
                sbQuery.Append(" WHERE VT.ASSESSMENT_FK= :assessmentId");

                // The Guid is bound to the :assessmentId placeholder as its byte array to compare
                // against the raw foreign key column.
                object objauthorisationId = persistence.ExecuteScalar(sbQuery.ToString(), new string[] { "assessmentId" }, new object[] { assessmentId.ToByteArray() });
                // COUNT(*) always yields a row, so this is 0 or more; a null scalar would also
                // convert to 0.
                iTotalTransactions =Convert.ToInt32(objauthorisationId);
            }
            return iTotalTransactions;
        }

        /// <summary>
        /// MD5 Hash Generation
        /// </summary>
        /// <param name="md5Hash"></param>
        /// <param name="input"></param>
        /// <returns></returns>
        private static string GetMd5Hash(MD5 md5Hash, string input)
        {
            // Hashes the UTF-8 bytes, so the key depends on the exact characters, including case,
            // of every input part.
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));
            StringBuilder sBuilder = new StringBuilder();

            for (int i = 0; i < data.Length; i++)
            {
                // Each of the 16 bytes becomes two lowercase hex digits, for example 10 becomes
                // "0a", giving a 32-character result.
                sBuilder.Append(data[i].ToString("x2"));
            }
            return sBuilder.ToString();
        }
        #endregion       
    }
}
