/*
 * Wraps Oracle stored procedure calls and persistence searches used around assessments: reading a
 * session's invoice subscriber XML, setting an assessment tag attribute and the first-calc site,
 * generating WAN case numbers with a mod-97 check value, finding the latest assessment snapshot
 * and loading assessment documents, checking and loading pre-assessments, and writing and reading
 * ticket logging requests. Most methods open the connection of the OraclePersistence they are
 * given, run their work inside try, rethrow failures as DocumentCommandsException and close the
 * connection in finally. Loading an assessment goes from a WAN or OBID to the latest snapshot id,
 * then to the composite key the document is loaded with.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;

using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Architectural
{
    /// <summary>
    /// A collection of shared client / server stored procedure calls. All commands are
    /// public static functions with names equal to the stored procedures they're calling.
    /// We use parameter named identical to their counterparts in stored procedures.
    /// </summary>
    /// <example>
    /// Note that parameter names are prefixed with 'in' (for input parameters)
    /// and 'out' (for output parameters) followed by the actual name of the parameter
    /// (column) in the database.
    /// </example>
    public partial class DocumentCommands
    {
        #region GetInvoiceSubscriberData

        /// <summary>
        /// Runs the stored procedure for one session and returns its CLOB output as a string
        /// through data; data is set to null when the procedure returns a database null.
        /// </summary>
        public static void GetInvoiceSubscriberData(ref string data, Guid inSessionId, OraclePersistence inPersistence)
        {
            #region code prefix

            // The connection is opened here, outside the try, so a failure while opening reaches
            // the caller without the DocumentCommandsException wrapping used below.
            OracleCommand theCommand = inPersistence.OpenConnection().CreateOracleCommand("GetInvoiceSubscriberData");
            try
            {

                #endregion

                #region code

                theCommand.CommandType = CommandType.StoredProcedure;

                // The session Guid is sent as its Guid.ToByteArray bytes, whose first three groups
                // are little-endian, so the stored RAW value must use that same byte order to
                // match.
                OracleParameter sessionIdParam = theCommand.Parameters.Add(new OracleParameter("INSESSIONID", OracleDbType.Raw));
                sessionIdParam.Value = inSessionId.ToByteArray();


                // The CLOB is declared as an output before ExecuteNonQuery so the driver fills it;
                // its value is read only after execution.
                OracleParameter xmlParam = new OracleParameter("aXML", OracleDbType.Clob);
                xmlParam.Direction = ParameterDirection.Output;
                theCommand.Parameters.Add(xmlParam);

                theCommand.ExecuteNonQuery();

                // A database null arrives as a nullable Oracle value, not as a C# null, so the
                // INullable test decides between the text and null.
                if (!((INullable)xmlParam.Value).IsNull)
                {
                    OracleClob clob = (OracleClob)xmlParam.Value;
                    data = clob.Value;
                }
                else
                    data = null;
                #endregion

                #region code suffix
            }
                
            catch (Exception e)
            {
                // Any failure inside the try, from parameter setup through reading the CLOB, is
                // rethrown wrapped in DocumentCommandsException.
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            } 

            #endregion

        } 

        #endregion

        #region UpdateAssessmentTagAttribute

        /// <summary>
        /// Just figure out what attribute is being updated and limit the update query
        /// to that attribute value and its own dependencies on other attributes (if any)
        /// </summary>
        /// <param name="inOBID"></param>
        /// <param name="inAttributeName"></param>
        /// <param name="inNewValue"></param>
        /// <param name="inPersistence"></param>
        public static void UpdateAssessmentTagAttribute(Guid inOBID, string inAttributeName, object inNewValue, OraclePersistence inPersistence)
        {
            // The connection opened here stays open for the Search and SaveEntity calls below and
            // is closed in finally.
            inPersistence.OpenConnection();
            try
            {
                AssessmentTag target = null;

                // The tag is found through its foreign key to the assessment, with the assessment
                // OBID bound as the Guid's byte array.
                EntityList assmntList = inPersistence.Search("Assessment_FK = :OBID", null, typeof(AssessmentTag), null, new string[]{"OBID"}, new object[]{inOBID.ToByteArray()}, 0);

                // With no matching row, a new tag is built and tied to the assessment, so the
                // attribute assignment and SaveEntity below apply to that new entity.
                if ((assmntList == null) || assmntList.Count == 0)
                {
                    // this is not an error because not all assessments have a tag
                    target = new AssessmentTag();
                    target.Associated["Assessment"].AssociationKey = new OID(inOBID, 0);
                }
                else if (assmntList.Count > 1)
                {
                    // Two or more tags for one assessment count as an error; the message carries
                    // the count, and the catch below wraps this exception again in another
                    // DocumentCommandsException.
                    throw new DocumentCommandsException(
                        string.Format("Expected 1 AssessmentTag record, received {0}",
                            (assmntList == null) ? 0 : assmntList.Count
                     ));
                }
                else
                {                    
                    target = assmntList[0] as AssessmentTag;
                }

                // Only the one named attribute is assigned before saving; the tag's other
                // attributes keep the values they were loaded or created with.
                target.Attributes[inAttributeName].Value = inNewValue;                

                inPersistence.SaveEntity(target);
            }

            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        #endregion    

        #region HandleFirstCalcUpdate

        /// <summary>
        /// Entry point used when saving: with checkForCalc true it returns without doing anything
        /// while the damage estimate has no calculation, and with checkForCalc false it always runs
        /// UpdateFirstCalc.
        /// </summary>
        public static void HandleFirstCalcUpdate(OraclePersistence persistence, EntityDocument document, Guid sessionId, bool checkForCalc)
        {
            // Debug.Assert runs only in debug builds, so release builds do not check for an empty
            // session id here.
            Debug.Assert(sessionId != Guid.Empty);
            // document.Root must be an Assessment; the code below reads its damage estimate and
            // creator site id.
            Assessment assmnt = document.Root as Assessment;
            
            // this cannot happen on download -- where we also want to call this function
            if (checkForCalc && assmnt.DamageEstimate.Calculation.Count <= 0)
                return;

            UpdateFirstCalc(persistence, assmnt, sessionId);
        }

        /// <summary>
        /// Counterpart for downloads with the opposite test: it returns as soon as any calculation
        /// exists, so first calc is only handled for assessments that have none.
        /// </summary>
        public static void HandleFirstCalcForDownload(OraclePersistence persistence, EntityDocument document, Guid sessionId)
        {
            Debug.Assert(sessionId != Guid.Empty);

            Assessment assmnt = document.Root as Assessment;

            if (assmnt.DamageEstimate.Calculation.Count > 0)
                return;

            UpdateFirstCalc(persistence, assmnt, sessionId);
        }

        /// <summary>
        /// Sets which terminal counts as the assessment's first-calc site and aligns CreatorSiteId
        /// with it, but only when the session's company owns the bus role of the current creator
        /// site. With no stored FirstCalc value it records the session's master terminal id;
        /// otherwise it copies the stored value into CreatorSiteId. Example: creator site "ab12"
        /// with stored FirstCalc "XY34" ends as "XY34", while with stored "AB12" it stays "ab12",
        /// because only the current id is upper-cased before comparing.
        /// </summary>
        private static void UpdateFirstCalc(OraclePersistence persistence, Assessment asmt, Guid sessionId)
        {
            persistence.OpenConnection();
            try
            {
                // The bus role for the current creator site supplies the owning company that the
                // session's company is compared against.
                AeeBusRole busRole = (AeeBusRole)GetBusRoleFromCreatorSiteID(persistence, asmt.CreatorSiteId);
                Guid companyID = GetCompanyIDFromSessionID(sessionId, persistence);
                // Sessions from any other company leave both the summary value and CreatorSiteId
                // unchanged.
                if (companyID == busRole.Associated["Company"].AssociationKey.OBID)
                {
                    // The stored value may come back as null or as DBNull, so both are treated as
                    // no first calc.
                    object fcsAttribute = GetAssessmentSummaryAttribute(asmt.OBID, "FirstCalc", persistence);

                    // no first calc yet! 
                    if (fcsAttribute == null || Convert.IsDBNull(fcsAttribute))
                    {
                        // always use current company data for first calc
                        TerminalId terminalId = GetTerminalIdForSessionId(sessionId, persistence);

                        // The same upper-cased master terminal id is written to the summary and to
                        // CreatorSiteId, so the two match afterwards.
                        UpdateAssessmentSummaryAttribute(asmt.OBID, "FirstCalc", terminalId.MasterTerminalId.TerminalId.ToUpper(), persistence);
                        asmt.CreatorSiteId = terminalId.MasterTerminalId.TerminalId.ToUpper();

                    }
                    // sorry, we already have first calc available! use it!
                    else
                    {
                        // The stored value is compared with the upper-cased creator id, so a
                        // difference in letter case alone causes no change.
                        string volumeFromFirst = fcsAttribute as string;
                        if (asmt.CreatorSiteId.ToUpper() != volumeFromFirst)
                            asmt.CreatorSiteId = volumeFromFirst;
                    }
                }
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                persistence.CloseConnection();
            }
        }

        #endregion

        #region GetWANForNewCase

        /// <summary>
        /// Builds a new WAN: reads the current sequence, records it with the country code, and
        /// forms "WAN", the country code, a two-digit check value and a nine-digit middle part.
        /// Example: sequence 42 and code "GB" give middle "100000042"; the numeric head is that
        /// middle, the CharacterCodes values of 'G' and 'B' as digits, then "00"; the check is 97
        /// minus head mod 97, zero-padded to two digits, and the result is "WAN" + "GB" + check +
        /// "100000042".
        /// </summary>
        public static string GetWANForNewCase(OraclePersistence persistence, string countryCode)
        {
            //Default values 
            string mWANNumber = string.Empty;
            string mLeadingWAN = string.Empty;
            string mMiddleValue = string.Empty;
            string mHeadValue = string.Empty;
            string mCheckDigit = string.Empty;


            // Both values are long because the numeric head has at least thirteen digits, well
            // past the int range.
            long mCalcCountry;
            long mCalcValue;


            // Both commands below use this one open connection, which finally closes.
            OPConnection connection = persistence.OpenConnection();

            // Retrieve the current max sequence number
            OracleCommand cmd1 = new OracleCommand("DOCUMENTCOMMANDS_NET.GetCurrentWANSeq", connection.OracleConnection);
            cmd1.CommandType = CommandType.StoredProcedure;
            OracleParameter currentSequence = new OracleParameter("@currentsequence", OracleDbType.Int32, ParameterDirection.Output);
            cmd1.Parameters.Add(currentSequence);

            // Insert the new max sequence number
            OracleCommand cmd2 = new OracleCommand("DOCUMENTCOMMANDS_NET.InsertWANSequence", connection.OracleConnection);
            cmd2.CommandType = CommandType.StoredProcedure;

            OracleParameter countryCodeIn = new OracleParameter("@countrycode", OracleDbType.Char, ParameterDirection.Input);
            OracleParameter nextSequenceIn = new OracleParameter("@nextsequence", OracleDbType.Int32, ParameterDirection.Input);

            // ODP.NET binds parameters by position unless BindByName is set, so the order of these
            // Add calls, not the names, decides which procedure argument gets each value.
            cmd2.Parameters.Add(countryCodeIn);
            cmd2.Parameters.Add(nextSequenceIn);

            try
            {
                countryCodeIn.Value = countryCode;
                cmd1.ExecuteNonQuery();
                // The value just read is passed unchanged as the sequence to insert, so the WAN
                // digits come from the same number that is recorded.
                nextSequenceIn.Value = currentSequence.Value;
                // The sequence as decimal text, before padding.
                mLeadingWAN = currentSequence.Value.ToString();
                cmd2.ExecuteNonQuery();
                // A leading "1" plus the sequence left-padded to eight digits gives the nine-digit
                // middle part; PadLeft never truncates, so a sequence of nine or more digits makes
                // the middle longer.
                mMiddleValue = "1" + mLeadingWAN.PadLeft(8, '0');
                // The first two characters of countryCode are each looked up by name in
                // CharacterCodes and their integer values appended as decimal digits; a code
                // shorter than two characters or a character with no matching enum name throws,
                // and the catch wraps it.
                mHeadValue = mMiddleValue
                                + ((int)Enum.Parse(typeof(CharacterCodes), countryCode.Substring(0, 1))).ToString()
                                + ((int)Enum.Parse(typeof(CharacterCodes), countryCode.Substring(1, 1))).ToString()
                                + "00";

                //Mathmatics calculation values
                mCalcValue = long.Parse(mHeadValue);
                // The check is 97 minus the remainder, so it lies between 1 and 97; a remainder of
                // 0 gives 97, and values under 10 are padded below to keep two characters.
                mCalcCountry = 97 - (mCalcValue % 97);

                //Assemble WAN Number
                mCheckDigit = mCalcCountry < 10 ? "0" + mCalcCountry.ToString() : mCalcCountry.ToString();
                // The check value sits between the country code and the middle part, while in the
                // numeric head it was computed from, the country digits followed the middle part.
                mWANNumber = "WAN" + countryCode + mCheckDigit + mMiddleValue;
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                persistence.CloseConnection();
            }

            // This is reached only when no exception was thrown, so a returned WAN is fully
            // assembled.
            return mWANNumber;
        }

        #endregion

        #region GetLastAssmntVerSnapshot

        /// <summary>
        /// Gets the Last SnapshotID of the Assessment_Version_Snapshot by AssessmentNumber and Originator
        /// </summary>
        /// <param name="persistence"></param>
        /// <param name="assmntNumber"></param>
        /// <param name="originator"></param>
        /// <returns></returns>
        public static Guid GetLastAssmntVerSnapshot(OraclePersistence persistence, string assmntNumber, string originator)
        {
            // Returns Guid.Empty when the procedure reports no snapshot, so callers test for Empty
            // rather than catch an exception.
            Guid result = Guid.Empty;

            OPConnection connection = persistence.OpenConnection();
            OracleCommand cmd = new OracleCommand("DOCUMENTCOMMANDS_NET.GetLastestAssmntVerSnapshot", connection.OracleConnection);
            OracleParameter assmntNumberIn = new OracleParameter("@inAssessmentNumber", OracleDbType.Varchar2, ParameterDirection.Input);
            OracleParameter originatorIn = new OracleParameter("@inOriginator", OracleDbType.Varchar2, ParameterDirection.Input);
            OracleParameter retValOut = new OracleParameter("@outLatestSnapshotID", OracleDbType.Raw, ParameterDirection.Output);
            // A RAW output needs a buffer size; 16 bytes is the length of a Guid, which the
            // Guid(byte[]) constructor below requires exactly.
            retValOut.Size = 16;

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add(assmntNumberIn);
            cmd.Parameters.Add(originatorIn);
            cmd.Parameters.Add(retValOut);

            // Both strings are trimmed before binding, so surrounding blanks in the caller's
            // values do not affect the lookup; both must be non-null, as Trim is called on them
            // here before the try.
            assmntNumberIn.Value = assmntNumber.Trim();
            originatorIn.Value = originator.Trim();

            try
            {
                cmd.ExecuteNonQuery();
                // A database null arrives as a nullable Oracle value, hence the INullable test
                // before the OracleBinary bytes are read.
                result = ((INullable)retValOut.Value).IsNull ? Guid.Empty : new Guid(((OracleBinary)retValOut.Value).Value);
                return result;
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                persistence.CloseConnection();
            }
        }

        /// <summary>
        /// Gets the Last SnapshotID of the Assessment_Version_Snapshot by AssessmentNumber and Originator
        /// </summary>
        /// <param name="persistence"></param>
        /// <param name="assmntNumber"></param>
        /// <param name="originator"></param>
        /// <param name="workProviderId"></param>
        /// <returns></returns>
        public static Guid GetLastAssmntVerSnapshot(OraclePersistence persistence, string assmntNumber, string originator, Guid workProviderId)
        {
            // Same lookup as the overload above, with the work provider id added as a RAW input
            // before the output parameter so it binds in that position.
            Guid result = Guid.Empty;

            OPConnection connection = persistence.OpenConnection();
            OracleCommand cmd = new OracleCommand("DOCUMENTCOMMANDS_NET.GetLastestAssmntVerSnapshot", connection.OracleConnection);
            OracleParameter assmntNumberIn = new OracleParameter("@inAssessmentNumber", OracleDbType.Varchar2, ParameterDirection.Input);
            OracleParameter originatorIn = new OracleParameter("@inOriginator", OracleDbType.Varchar2, ParameterDirection.Input);
            OracleParameter workProviderIn = new OracleParameter("@inWorkProviderId", OracleDbType.Raw, ParameterDirection.Input);
            OracleParameter retValOut = new OracleParameter("@outLatestSnapshotID", OracleDbType.Raw, ParameterDirection.Output);
            retValOut.Size = 16;

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add(assmntNumberIn);
            cmd.Parameters.Add(originatorIn);
            cmd.Parameters.Add(workProviderIn);
            cmd.Parameters.Add(retValOut);

            assmntNumberIn.Value = assmntNumber.Trim();
            originatorIn.Value = originator.Trim();
            // The work provider Guid is sent as its ToByteArray bytes.
            workProviderIn.Value = workProviderId.ToByteArray();

            try
            {
                cmd.ExecuteNonQuery();
                result = ((INullable)retValOut.Value).IsNull ? Guid.Empty : new Guid(((OracleBinary)retValOut.Value).Value);
                return result;
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                persistence.CloseConnection();
            }
        }

        #endregion

        #region GetAssessment

        /// <summary>
        /// Loads the latest version of the assessment with the given WAN.
        /// </summary>
        /// <param name="wan"></param>
        /// <param name="persistence"></param>
        /// <returns></returns>
        public static AssessmentDocument GetAssessment(string wan, OraclePersistence persistence)
        {
            // Loads through a chain of lookups: the WAN finds the summary row, its number and
            // originator give the OBID, the OBID gives the latest snapshot, and the snapshot gives
            // the composite key the document is loaded with. Null is returned when no row has the
            // WAN or no OBID is found.
            Guid guidOBID = Guid.Empty;
            persistence.OpenConnection();

            // This object represents the document to be returned, which is populated with the loaded latest version
            AssessmentDocument latestDoc = null;
            AssessmentDocumentPartial docPartial = null;

            try
            {
                EntityList l = persistence.Search("WAN = :WAN",
                                                  null,
                                                  typeof(Assessment),
                                                  new string[] { "WAN" },
                                                  new object[] { wan },
                                                  0);

                // Duplicate WAN rows are an error; the exception thrown here is wrapped again by
                // the catch below.
                if (l.Count > 1)
                {
                    throw new DocumentCommandsException(string.Format(
                        "Assessment {0} has > 1 assessment summary record!", wan));
                }
                else if (l.Count == 1)
                {
                    Assessment assmnt = l[0] as Assessment;

                    // The OBID is resolved from assessment number and originator, and an empty
                    // result leaves the returned document null.
                    guidOBID = GetOBIDForAssessment(assmnt.AssessmentNumber, assmnt.Originator, persistence);
                    if (guidOBID != Guid.Empty)
                    {
                        Guid guidLatestSnapshotID = GetLatestSnapshotIdForOBID(guidOBID, persistence);

                        OID oid = GetCompositeKeyForSnapshotId(guidLatestSnapshotID, persistence);

                        latestDoc = new AssessmentDocument();

                        // Load the latest version document into the partial object 
                        docPartial = new AssessmentDocumentPartial();
                        // The latest version is loaded into an AssessmentDocumentPartial and then
                        // deep-copied, so the caller receives an AssessmentDocument holding the
                        // copied content.
                        docPartial.Load(persistence, oid);

                        latestDoc.DeepCopyFrom(docPartial);

                    }

                }
            }

            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                persistence.CloseConnection();
            }

            return latestDoc;
        }

        /// <summary>
        /// Loads the latest snapshot of the assessment with the given OBID into an
        /// AssessmentDocument; null is returned when no summary row matches.
        /// </summary>
        public static AssessmentDocument GetAssessment(Guid OBID, OraclePersistence persistence)
        {
            Guid guidOBID = Guid.Empty;
            persistence.OpenConnection();

            AssessmentDocument latestDoc = null;

            try
            {
                EntityList l = persistence.Search("OBID = :OBID",
                                                  null,
                                                  typeof(Assessment),
                                                  new string[] { "OBID" },
                                                  new object[] { OBID },
                                                  0);

                if (l.Count > 1)
                {
                    // Duplicate OBID rows are an error, wrapped again by the catch below.
                    throw new DocumentCommandsException(string.Format(
                        "Assessment {0} has > 1 assessment summary record!", OBID));
                }
                else if (l.Count == 1)
                {
                    Assessment assmnt = l[0] as Assessment;

                    // An empty OBID skips the snapshot lookup and leaves the result null.
                    if (OBID != Guid.Empty)
                    {
                        Guid guidLatestSnapshotID = GetLatestSnapshotIdForOBID(OBID, persistence);

                        OID oid = GetCompositeKeyForSnapshotId(guidLatestSnapshotID, persistence);

                        latestDoc = new AssessmentDocument();

                        // Unlike the WAN overload, this loads the document directly, without an
                        // AssessmentDocumentPartial in between.
                        latestDoc.Load(persistence, oid);

                    }

                }
            }

            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                persistence.CloseConnection();
            }

            return latestDoc;
        }

        /// <summary>
        /// Gets an assessment for the specified WANNumber.
        /// </summary>
        /// <param name="wan"></param>
        /// <param name="persistence"></param>
        /// <returns>An AssessmentDocument object containing the assessment or null</returns>
        public static AssessmentDocument GetAssessmentByWAN(string wan, OraclePersistence persistence, IList<string> SkippableAssociations = null)
        {
            persistence.OpenConnection();

            // This object represents the document to be returned, which is populated with the loaded latest version
            AssessmentDocument latestDoc = null;

            try
            {
                // One lookup maps the WAN straight to the document's composite key; a null key or
                // an empty OBID means no such assessment, and null is returned.
                OID oid = GetCompositeKeyForWAN(wan, persistence);

                if (oid != null && oid.OBID != Guid.Empty)
                {
                    latestDoc = new AssessmentDocument();
                        
                    // Each name is registered as a skippable association of Assessment on the
                    // document before it is loaded; with a null list none are registered.
                    if (SkippableAssociations != null)
                    {
                        foreach(String assoc in SkippableAssociations)
                        {                        
                            latestDoc.AddSkippableAssociation(typeof(Assessment),assoc);
                        }
                    }

                    EntityDocument loadedDoc = latestDoc;
                    // Load takes the document by ref as an EntityDocument, so the new
                    // AssessmentDocument is passed through a variable of that base type, while
                    // latestDoc keeps referring to the object created above, which is what is
                    // returned.
                    persistence.Load(oid, ref loadedDoc);
                    
                }
            }

            catch (Exception e)
            {
                // already wrapped - rethrow the exception unchanged
                if ( e is DocumentCommandsException || e.InnerException is DocumentCommandsException )
                    throw;

                // Any exception not rethrown by the test above is wrapped once here.
                throw new DocumentCommandsException(e);
            }
            finally
            {
                persistence.CloseConnection();
            }

            return latestDoc;
        }

        #endregion

        #region CheckPreAssessmentExists

        /// <summary>
        /// Asks the procedure whether the pre-assessment number exists for the work provider and
        /// returns true only when its integer result is above zero; zero, a negative value or no
        /// value gives false.
        /// </summary>
        public static bool CheckPreAssessmentExists(string assessmentNumber, string workProvider, OraclePersistence inPersistence)
        {
            int outResult = 0;
            bool retVal = false;

            #region code prefix

            OracleCommand inCommand = new OracleCommand("DOCUMENTCOMMANDS.CheckPreAssmntNumberExists", inPersistence.OpenConnection().OracleConnection);

            try
            {

                #endregion

                #region code

                inCommand.CommandType = CommandType.StoredProcedure;

                OracleParameter inAssessmentNumber = inCommand.Parameters.Add(new OracleParameter("inPreAssmntNumber", OracleDbType.Varchar2));
                inAssessmentNumber.Value = assessmentNumber;

                OracleParameter inWorkproviderCode = inCommand.Parameters.Add(new OracleParameter("inWorkproviderCode", OracleDbType.Int32));
                // A null or empty workProvider leaves this parameter without a value; otherwise
                // the string must parse as an integer, and a non-numeric code throws
                // FormatException, which the catch wraps.
                if (!string.IsNullOrEmpty(workProvider)) inWorkproviderCode.Value = Convert.ToInt32(workProvider);

                OracleParameter inOutResult = inCommand.Parameters.Add(new OracleParameter("outResult", OracleDbType.Int32));
                inOutResult.Direction = ParameterDirection.Output;

                inCommand.ExecuteNonQuery();

                // The output is converted to text and parsed, so any numeric type the driver
                // returns is read the same way.
                if (inOutResult.Value != null)
                    outResult = Convert.ToInt32(inOutResult.Value.ToString());
                if (outResult > 0)
                    retVal = true;
                else
                    retVal = false;
                #endregion
                #region code suffix
            }
            catch (Exception e)
            {
                retVal = false;
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
            #endregion
            return retVal;
        }

        #endregion

        #region GetTemporaryAssessment

        /// <summary>
        /// Retrieves a pre-assessment object from database by primary key (OBID)
        /// </summary>
        /// <param name="temAsmntId"></param>
        /// <param name="inPersistence"></param>
        /// <returns></returns>
        public static PreAssessment GetTemporaryAssessment(Guid temAsmntId, OraclePersistence inPersistence)
        {
            // Loads one PreAssessment by OBID; unlike the assessment loaders, a missing row throws
            // instead of returning null.
            inPersistence.OpenConnection();

            // This object represents the document to be returned, which is populated with the loaded latest version
            PreAssessment latestDoc = null;

            try
            {
                EntityList l = inPersistence.Search("OBID=:AsmntObid", 
                                                null, 
                                                typeof(PreAssessment), 
                                                new string[]{"AsmntObid"},
                                                new object[]{temAsmntId.ToByteArray()},
                                                0);

                // When several rows match, the first is returned.
                if (l != null && l.Count > 0)
                {
                    latestDoc = l[0] as PreAssessment;
                }
                else
                {
                    // This not-found exception is wrapped again by the catch below, so callers see
                    // it as the inner exception.
                    throw new DocumentCommandsException(string.Format(
                        "Error looking up pre-assessment: OBID {0} does not exist",
                        temAsmntId.ToString()
                        ));
                }

            }

            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }

            return latestDoc;
        }

        #endregion

        #region GetInitialAssessmentDetailsForNoAssNumber

        /// <summary>
        /// Gets the Terminal Id and Assessment Number in order to create a new Assessment where no
        /// AssessmentNumber is provided, nor an OBID. Uses the Bus Role Id and Work Provider.
        /// If Work Provider is an empty string, then it uses the primary work provider from the BusRole.
        /// </summary>
        /// <param name="inUserId"></param>
        /// <param name="inWorkproviderCode"></param>
        /// <param name="outOriginator">OUT</param>
        /// <param name="outAssessmentNumber">OUT</param>
        /// <param name="inPersistence"></param>
        public static void GetInitialAssessmentDetailsForNoAssNumber(Guid inUserId, int inWorkproviderCode, out string outOriginator,
            out string outAssessmentNumber, OraclePersistence inPersistence)
        {
            // Asks the procedure for a terminal id and a new assessment number for the given bus
            // role; both come back as strings through the out parameters.
            OracleCommand inCommand = new OracleCommand("DOCUMENTCOMMANDS.GETINITASSDETFORNOASSNUM", inPersistence.OpenConnection().OracleConnection);

            try
            {

                #region code

                inCommand.CommandType = CommandType.StoredProcedure;

                OracleParameter inUserBusRoleId = inCommand.Parameters.Add(new OracleParameter("INBUSROLEID", OracleDbType.Raw));
                inUserBusRoleId.Value = inUserId.ToByteArray();

                // -1 means no work provider: the parameter is then not added at all.
                if (inWorkproviderCode != -1)
                {
                    OracleParameter inWorkproviderParam = inCommand.Parameters.Add(new OracleParameter("INWORKPROVIDERCODE", OracleDbType.Int32));
                    inWorkproviderParam.Value = inWorkproviderCode;
                }

                OracleParameter outTerminalID = inCommand.Parameters.Add(new OracleParameter("OUTTERMINALID", OracleDbType.Varchar2));
                outTerminalID.Direction = ParameterDirection.Output;
                // Varchar2 outputs need a buffer size; 8000 sets the longest string each of these
                // outputs can return.
                outTerminalID.Size = 8000; 

                OracleParameter outAssessmentNumberParam = inCommand.Parameters.Add(new OracleParameter("OUTASSESSMENTNUMBER", OracleDbType.Varchar2));
                outAssessmentNumberParam.Direction = ParameterDirection.Output;
                outAssessmentNumberParam.Size = 8000; 
                 

                inCommand.ExecuteNonQuery();

                // The out parameters are assigned only after a successful call; on failure the
                // method throws instead of returning.
                outOriginator = outTerminalID.Value.ToString();
                outAssessmentNumber = outAssessmentNumberParam.Value.ToString();   
                #endregion

            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }

        }

        #endregion

        #region SearchWithStoredProcedure calls

        /// <summary>
        /// Runs the registration-number report procedure through SearchWithStoredProc, passing the
        /// procedure name, its input parameter name and the value, and returns the list that helper
        /// builds.
        /// </summary>
        public static List<string> SearchByRegNumberReport(OraclePersistence persistence, string regNumber)
        {
            return SearchWithStoredProc(persistence, "DOCUMENTCOMMANDS_NET.SearchByRegNumberReport", "inregistration", regNumber);
        }

        #endregion

        #region Logging Request Stored Procedures

        public static void RequestTicketLogging(OraclePersistence inPersistence, AeeBusRole userBusRole, string actionName, int numImages, int numAttachments, int AttachmentSize, bool IsHubSend, EntityDocument assessmentDocument)
        {
            
        }

        public static void RequestTicketLoggingVINLookUp(OraclePersistence inPersistence, AeeBusRole userBusRole, MatchTypeEnum matchType, EntityDocument assessmentDocument)
        {

        }

        /// <summary>
        /// Writes one ticket request row for a VIN lookup through InsertNewTicketRequest. The
        /// assessment number and originator come from the document root, the company from the
        /// persistence session and the user from the bus role, while image and attachment counts,
        /// attachment size and the hub flag are fixed at 0.
        /// </summary>
        public static void RequestTicketLoggingVINLookUp(OraclePersistence inPersistence, AeeBusRole userBusRole, string matchType, string vinNumber, EntityDocument assessmentDocument, Guid documentId, string actionName)
        {
            Guid companyId = Guid.Empty;

            OracleCommand inCommand = new OracleCommand(
                "DOCUMENTCOMMANDS_NET.InsertNewTicketRequest",
                inPersistence.OpenConnection().OracleConnection);

            try
            {
                inCommand.CommandType = CommandType.StoredProcedure;

                // ODP.NET binds by position unless BindByName is set, so the order of these Add
                // calls decides which procedure argument receives each value; reordering them
                // shifts the values.
                OracleParameter inDocumentIDParam = inCommand.Parameters.Add(new OracleParameter("inDocumentID", OracleDbType.Raw));
                OracleParameter inAssessmentNumberParam = inCommand.Parameters.Add(new OracleParameter("inAssessmentNumber", OracleDbType.Varchar2));
                OracleParameter inOriginatorParam = inCommand.Parameters.Add(new OracleParameter("inOriginator", OracleDbType.Varchar2));
                OracleParameter inCompanyIDParam = inCommand.Parameters.Add(new OracleParameter("inCompanyID", OracleDbType.Raw));
                OracleParameter inActionNameParam = inCommand.Parameters.Add(new OracleParameter("inActionName", OracleDbType.Varchar2));
                OracleParameter inUserIdParam = inCommand.Parameters.Add(new OracleParameter("inUserId", OracleDbType.Raw));
                OracleParameter inUserDescriptionParam = inCommand.Parameters.Add(new OracleParameter("inUserDescription", OracleDbType.Varchar2));
                OracleParameter inNumImagesParam = inCommand.Parameters.Add(new OracleParameter("inNumImages", OracleDbType.Int32));
                OracleParameter inNumAttachmentsParam = inCommand.Parameters.Add(new OracleParameter("inNumAttachments", OracleDbType.Int32));
                OracleParameter inAttachmentSizeParam = inCommand.Parameters.Add(new OracleParameter("inAttachmentSize", OracleDbType.Int32));
                OracleParameter inIsHubSendParam = inCommand.Parameters.Add(new OracleParameter("inIsHubSend", OracleDbType.Int32));
                OracleParameter inVINMatchTypeParam = inCommand.Parameters.Add(new OracleParameter("inVinMatchType", OracleDbType.Varchar2));
                OracleParameter inRequestedDateParam = inCommand.Parameters.Add(new OracleParameter("inRequestedDate", OracleDbType.Date));
                OracleParameter inVinNumberParam = inCommand.Parameters.Add(new OracleParameter("inVinNumber", OracleDbType.Varchar2));

                // The document root must be an Assessment; its number and originator identify the
                // assessment in the log row.
                Assessment assmnt = assessmentDocument.Root as Assessment;
                // The company is taken from the session held by inPersistence, not from
                // userBusRole.
                companyId = GetCompanyIDFromSessionID(inPersistence.SessionID, inPersistence);

                inDocumentIDParam.Value = documentId.ToByteArray();
                inAssessmentNumberParam.Value = assmnt.AssessmentNumber;
                inCompanyIDParam.Value = companyId.ToByteArray();
                inOriginatorParam.Value = assmnt.Originator;
                inActionNameParam.Value = actionName;
                inUserIdParam.Value = userBusRole.OBID.ToByteArray();
                inUserDescriptionParam.Value = userBusRole.Description;
                inNumImagesParam.Value = 0;
                inNumAttachmentsParam.Value = 0;
                inAttachmentSizeParam.Value = 0;
                inIsHubSendParam.Value = 0;
                inVINMatchTypeParam.Value = matchType.ToString();
                // The request time is recorded in UTC.
                inRequestedDateParam.Value = DateTime.UtcNow;
                inVinNumberParam.Value = vinNumber;
                inCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }


        }

        /// <summary>
        /// Returns the rows of the procedure's output ref cursor as a DataTable; a cursor with no
        /// rows gives an empty table rather than null.
        /// </summary>
        public static DataTable GetUnprocessedTicketLoggingRequests(OraclePersistence inPersistence)
        {
            DataTable dt = new DataTable();

            inPersistence.OpenConnection();
            try
            {
                //Create command opened connection
                OracleCommand inCommand = new OracleCommand("DOCUMENTCOMMANDS_NET.GetUnprocessedTicketRequests", inPersistence.OpenConnection().OracleConnection);

                inCommand.CommandType = CommandType.StoredProcedure;

                // The ref cursor must be declared as an output so the adapter can read the cursor
                // the procedure returns.
                OracleParameter inUnprocessTicketActionsParam = inCommand.Parameters.Add("unprocessedTicketReqs", OracleDbType.RefCursor);
                inUnprocessTicketActionsParam.Direction = ParameterDirection.Output;

                //Populate a DataTable
                OracleDataAdapter dapter = new OracleDataAdapter(inCommand);
                // Fill executes the command itself and reads the rows of the returned cursor, so
                // no separate ExecuteNonQuery is needed.
                dapter.Fill(dt);
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }

            //Return results
            return dt;
        }

        /// <summary>
        /// Same pattern as the unprocessed variant, reading the failed requests procedure and its
        /// failedTicketReqs cursor into a DataTable.
        /// </summary>
        public static DataTable GetFailedTicketLoggingRequests(OraclePersistence inPersistence)
        {
            DataTable dt = new DataTable();

            inPersistence.OpenConnection();
            try
            {
                //Create command opened connection
                OracleCommand inCommand = new OracleCommand("DOCUMENTCOMMANDS_NET.GeFailedTicketRequests", inPersistence.OpenConnection().OracleConnection);

                inCommand.CommandType = CommandType.StoredProcedure;

                OracleParameter inUnprocessTicketActionsParam = inCommand.Parameters.Add("failedTicketReqs", OracleDbType.RefCursor);
                inUnprocessTicketActionsParam.Direction = ParameterDirection.Output;

                //Populate a DataTable
                OracleDataAdapter dapter = new OracleDataAdapter(inCommand);
                // Fill runs the command and copies every returned row; a cursor with no rows
                // leaves the table empty.
                dapter.Fill(dt);
            }
            catch (Exception e)
            {
                throw new DocumentCommandsException(e);
            }
            finally
            {
                inPersistence.CloseConnection();
            }

            //Return results
            return dt;
        }

        #endregion

    }
}
