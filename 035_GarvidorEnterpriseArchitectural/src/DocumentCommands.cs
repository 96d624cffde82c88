using System;
using System.Data;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Entities;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;

namespace Garvidor.Enterprise.Architectural
{
	/// <summary>
	/// Implementation of the document commands.  This implementation uses standard
	/// data persistence routines to implement the required data objectives.
	/// </summary>
	
	public partial class DocumentCommands
    {
        #region INTERFACE INTERFACE

        /// <summary>
        /// Retrieves a Terminal ID based on a SessionID
        /// </summary>
        public static TerminalId GetTerminalIdForSessionId(Guid inSessionId, OraclePersistence inPersistence)
        {
            TerminalId result = null;

            inPersistence.OpenConnection();
            try
            {
                EntityQuery query = new EntityQuery(typeof(AeeBusRole),
                    "AEEBUSROLE.OBID = (SELECT AeeBusRole_FK FROM AeeSessionHistory WHERE OBID = :OBID)",
                         new string[] { "OBID" }, new object[] { inSessionId.ToByteArray() });
                query.AddAssociation(new QueryAssociation(typeof(AeeBusRole), null, "TerminalId", "SH"));
                query.AddAssociation(new QueryAssociation(typeof(TerminalId), "SH", "MasterTerminalId", "BR"));   
                
                EntityList terminals = inPersistence.ExecuteQuery(query);

                if (terminals != null && terminals.Count > 0)
                {
                    result = ((AeeBusRole)terminals[0]).TerminalId;
                }

            }
            catch (Exception exc)
            {
                throw new DocumentCommandsException(exc);
            }
            finally
            {
                inPersistence.CloseConnection();
            }

            return result;
        }

        /// <summary>
        /// Updates SQL data via the appropriate Stored Procedure
        /// </summary>
        public static void UpdateAssessmentState(Guid newSnapshotId, AssessmentStateEnum stateEnum, OraclePersistence persistence)
        {
            using (OracleCommand cmd = persistence.OpenConnection().CreateOracleCommand("DOCUMENTCOMMANDS.UPDATEASSESSMENTSTATE"))
            {
                try
                {
                    cmd.CommandType = CommandType.StoredProcedure;

                    OracleParameter inSnapshotID = cmd.Parameters.Add(new OracleParameter("inSnapshotID", OracleDbType.Raw));
                    inSnapshotID.Value = newSnapshotId.ToByteArray();

                    OracleParameter inStatus = cmd.Parameters.Add(new OracleParameter("inStatus", OracleDbType.Int32));
                    inStatus.Value = (int)stateEnum;

                    cmd.ExecuteNonQuery();
                }
                catch (Exception exc)
                {
                    throw new DocumentCommandsException(exc);
                }
                finally
                {
                    persistence.CloseConnection();
                }
            }
        }

        /// <summary>
        /// Acquire locks for the given assesssion
        /// </summary>
        public static DocumentLockStatus AcquireLock(Guid inOBID, Guid inSessionId, bool inIsCheckOut, OraclePersistence inPersistence)
        {
            DocumentLockStatus ret;
            string result = null;
            OracleCommand Cmd = new OracleCommand(
                "DOCUMENTCOMMANDS_NET.ACQUIRELOCK", inPersistence.OpenConnection().OracleConnection);

            try
            {
                Cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter INOBID =
                    Cmd.Parameters.Add(
                        new OracleParameter("INOBID", OracleDbType.Raw));

                INOBID.Value = inOBID.ToByteArray();

                OracleParameter INSESSIONID =
                    Cmd.Parameters.Add(
                        new OracleParameter("INSESSIONID", OracleDbType.Raw));

                INSESSIONID.Value = inSessionId.ToByteArray();

                OracleParameter _inIsCheckOut =
                    Cmd.Parameters.Add(
                        new OracleParameter("inIsCheckout", OracleDbType.Int32));

                _inIsCheckOut.Value = inIsCheckOut ? -1 : 0;

                OracleParameter OUTACQUIRELOCKRESULT =
                    Cmd.Parameters.Add(
                        new OracleParameter("OUTACQUIRELOCKRESULT", OracleDbType.Int32));

                OUTACQUIRELOCKRESULT.Size = 22;
                OUTACQUIRELOCKRESULT.Direction = ParameterDirection.Output;

                Cmd.ExecuteNonQuery();

                result = OUTACQUIRELOCKRESULT.Value.ToString();
            }
            catch (Exception exc)
            {
                throw new DocumentCommandsException(exc);
            }
            finally
            {
                Cmd.Dispose();
                inPersistence.CloseConnection();
            }

            if (result == null)
                ret = DocumentLockStatus.DocumentDoesNotExist;
            else
                ret = (DocumentLockStatus)(Enum.Parse(typeof(DocumentLockStatus), result));

            return ret;
        }

        /// <summary>
        /// Checks whether the assessment exists in the database and returns the result
        /// </summary>
        /// <param name="inOBID">The <see cref="Guid">OBID</see> of the Assessment</param>
        /// <param name="inPersistence">The persistence used to locate the Assessment</param>
        /// <returns>Returns <see langword="true" /> if the assessment exists in the database, <see langword="false" /> otherwise</returns>
        public static bool CheckAssessmentExists( Guid inOBID, OraclePersistence inPersistence )
        {
            inPersistence.OpenConnection();
            try
            {
                EntityList list = inPersistence.Search("ASSESSMENT_FK = :OBID", null,
                    typeof(AssessmentSummary), null, new string[] { "OBID" }, new object[] { inOBID.ToByteArray() },
                    0);

                return ( list != null && list.Count > 0 );
            }
            catch ( Exception exc )
            {
                throw new DocumentCommandsException( exc );
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Checks whether the assessment exists in the database and returns the result
        /// </summary>
        /// <param name="assessmentNumber">The assessment number of the Assessment</param>
        /// <param name="inPersistence">The persistence used to locate the Assessment</param>
        /// <returns>Returns <see langword="true" /> if the assessment exists in the database, <see langword="false" /> otherwise</returns>
        public static bool CheckAssessmentExists(string assessmentNumber, OraclePersistence inPersistence)
        {
            inPersistence.OpenConnection();
            try
            {
                EntityList list = inPersistence.Search("ASSESSMENTNUMBER = :assessmentNumber", null, 
                    typeof(AssessmentSummary), null, new string[]{"assessmentNumber"} , new object[]{assessmentNumber},0);
                return (list != null && list.Count > 0);
            }
            catch ( Exception exc )
            {
                throw new DocumentCommandsException( exc );
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }
        
        /// <summary>
        /// Checks whether the assessment exists in the database and returns the result
        /// </summary>
        /// <param name="assessmentNumber">The assessment number of the Assessment</param>
        /// <param name="workProvider">The WorkProvider Code to lookup the Workprovider ID</param>
        /// <param name="inPersistence">The persistence used to locate the Assessment</param>
        /// <returns>Returns <see langword="true" /> if the assessment exists in the database, <see langword="false" /> otherwise</returns>
        public static bool CheckAssessmentExists(string assessmentNumber, string workProvider, OraclePersistence inPersistence)
        {
            int intResult = 0;
            bool bResult = false;
            OracleCommand Cmd = new OracleCommand("DOCUMENTCOMMANDS.CheckAssessmentNumberExists", inPersistence.OpenConnection().OracleConnection);
            try
            {
                Cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter _assessmentNumber = Cmd.Parameters.Add(new OracleParameter("inAssessmentNumber", OracleDbType.Varchar2));
                _assessmentNumber.Value = assessmentNumber;

                OracleParameter _inWPCode = Cmd.Parameters.Add(new OracleParameter("inWorkproviderCode", OracleDbType.Int32));
                if (!string.IsNullOrEmpty(workProvider)) _inWPCode.Value = Convert.ToInt32(workProvider);
                
                OracleParameter _outResult = Cmd.Parameters.Add(new OracleParameter("outResult", OracleDbType.Int32));
                _outResult.Direction = ParameterDirection.Output;
                
                Cmd.ExecuteNonQuery();
                
                // This function will return 1 if the combination of Assessment Number and Workprovider ID exists in the database, 
                // otherwise returns zero.
                if (_outResult.Value != null)
                    intResult = Convert.ToInt32(_outResult.Value.ToString());
                if (intResult > 0)
                    bResult = true;
                else 
                    bResult = false;

            }
            catch (Exception exc)
            {
                bResult = false;
                throw new DocumentCommandsException(exc);
            }
            finally
            {
                Cmd.Dispose();
                inPersistence.CloseConnection();
            }

            return bResult;
        }        

        /// <summary>
        /// Creates a new <see cref="AssessmentSnapshot">Snapshot</see>
        /// </summary>
        public static Guid CreateSnapshot(Guid INOBID, int INBRANCHID, DocumentTypeEnum INDOCUMENTTYPE, bool INPARKED, bool INCRITICALCHANGES, EntityDocument theDocument, OraclePersistence inPersistence)
        {
            Guid newSnapshotID = Guid.Empty;

            try
            {
                // assume current snapshot closed at time new snapshot created
                // find latest snapshot and expire it
                string query = "DocumentId = :DocID and Branchid = :BranchId and DVS = TO_TIMESTAMP('99991231235959999999','YYYYMMDDHH24MISSFF')";

                EntityList snaps = inPersistence.Search(query, null, typeof(AssessmentSnapshot), new string[]{"DocID", "BranchId"}, new object[]{INOBID, INBRANCHID},0);

                DateTime dvs = inPersistence.DatabaseDateTime;

                if (snaps != null)
                {
                    foreach (AssessmentSnapshot snap in snaps)
                    {
                        snap.DVS = dvs;
                        inPersistence.SaveEntity(snap);
                    }
                }

                // Create the entry in the Database
                AssessmentSnapshot newsnapentry = new AssessmentSnapshot();
                newSnapshotID = newsnapentry.OBID;

                newsnapentry.DocumentId = INOBID;
                newsnapentry.BranchId = INBRANCHID;
                newsnapentry.DocumentType = INDOCUMENTTYPE;
                newsnapentry.Parked = INPARKED;
                newsnapentry.DVC = dvs;
                newsnapentry.DVS = new DateTime(9999, 12, 31, 23, 59, 59, 999).AddTicks(9990);
                newsnapentry.CriticalChanges = INCRITICALCHANGES;

                inPersistence.SaveEntity( newsnapentry );

                // replace the summary of the previous snapshot
                query = "DELETE FROM SnapshotAssessmentSummary Where DocumentId = :DocID and BranchId = :BranchId";
                inPersistence.ExecuteQuery(query, new string[] { "DocID", "BranchId" }, new object[] { INOBID, INBRANCHID });

                CreateAndSaveSnapshotAssessmentSummary(newsnapentry, theDocument, inPersistence);
            }
            catch (Exception exc)
            {
                throw new DocumentCommandsException(exc); 
            }

            return newSnapshotID;
        }

        /// <summary>
        /// Creates and saves the Snapshot Assessment Summary for the given snapshot
        /// </summary>
        /// <param name="snapshot">The snapshot for which to create the summary</param>
        /// <param name="owningDocument">The document holding the Assessment</param>
        /// <param name="persistence">Persistence used to save the summary</param>
        private static void CreateAndSaveSnapshotAssessmentSummary(AssessmentSnapshot snapshot, EntityDocument owningDocument, OraclePersistence persistence)
        {
            SnapshotAssessmentSummary summary = new SnapshotAssessmentSummary();
            summary.OID.OBID = snapshot.OID.OBID;
            summary.OnOIDChanged();

            summary.BranchId = snapshot.BranchId;
            summary.DocumentId = snapshot.DocumentId;
            summary.DVC = snapshot.DVC;
            summary.Parked = snapshot.Parked;
            summary.DocumentType = snapshot.DocumentType;

            Assessment assessment = (Assessment)owningDocument.Root;

            if (assessment != null)
            {
                summary.Attributes["LastUpdatedDate"].Value = assessment.Attributes["LastUpdatedDate"].Value;
                summary.Attributes["LastUpdatedBy"].Value = assessment.Attributes["LastUpdatedBy"].Value;
                summary.Attributes["WorkstationVersion"].Value = assessment.Attributes["WorkstationVersion"].Value;
                summary.Attributes["UnRead"].Value = assessment.Attributes["UnRead"].Value;
                summary.Attributes["State"].Value = assessment.Attributes["State"].Value;
                summary.Attributes["UserStatus"].Value = assessment.Attributes["UserStatus"].Value;

                if (assessment.WorkProvider != null)
                    summary.AddAssociated("WorkProvider", assessment.WorkProvider);
            }

            if (assessment != null && assessment.Authorisation != null)
                summary.Attributes["AuthorisationStatus"].Value = assessment.Authorisation.Attributes["AuthorisationStatus"].Value;

            Claim claim = assessment == null ? null : assessment.Claim;
            if (claim != null)
            {
                summary.Attributes["OtherReference"].Value = claim.Attributes["OtherReference"].Value;
                summary.Attributes["ClaimReferenceNumber"].Value = claim.Attributes["ClaimReferenceNumber"].Value;
                summary.Attributes["DateOfIncident"].Value = claim.Attributes["DateOfIncident"].Value;
                summary.Attributes["DateOfInspection"].Value = claim.Attributes["DateOfInspection"].Value;
                summary.Attributes["ReferenceName"].Value = claim.Attributes["ReferenceName"].Value;
            }

            Vehicle vehicle = assessment == null ? null : assessment.Vehicle;
            if (vehicle != null)
            {
                summary.Attributes["Registration"].Value = vehicle.Attributes["Registration"].Value;
            }

            Salvage salvage = vehicle == null ? null : vehicle.Salvage;
            if (salvage != null)
            {
                summary.Attributes["SalvageCategory"].Value = salvage.Attributes["SalvageCategory"].Value;
            }

            Policy policy = assessment == null ? null : assessment.Policy;
            if (policy != null)
            {
                summary.Attributes["PolicyNumber"].Value = policy.Attributes["PolicyNumber"].Value;
            }

            Model model = null;
            if (assessment != null && assessment.DamageEstimate != null)
                model = assessment.DamageEstimate.Model;

            if (model != null)
            {
                summary.Attributes["ManufacturerName"].Value = model.Attributes["ManufacturerName"].Value;
                summary.Attributes["ModelName"].Value = model.Attributes["ModelName"].Value;
                summary.Attributes["VehicleType"].Value = model.Attributes["VehicleType"].Value;
            }

            if (assessment != null && assessment.POC != null)
            {
                foreach (POC poc in assessment.POC)
                {
                    if (poc.ContactType == ContactTypeEnum.Repairer)
                    {
                        if (poc.ContactDetail != null)
                        {
                            summary.Attributes["RepairerName"].Value = poc.ContactDetail.Name;
                        }
                    }
                }
            }

            if (assessment != null && assessment.DamageEstimate != null)
            {
                Calculation calculation = assessment.DamageEstimate.Calculation.FindEntity("CalculationType", CalculationTypeEnum.Normal);
                Currency excess = new Currency();

                if (calculation != null)
                {
                    if (calculation.Attributes["ExcessAmt"].Value != null)
                    {
                        excess = calculation.ExcessAmt;
                    }

                    summary.Attributes["GrandTotalIncludingVAT"].Value = calculation.Attributes["GrandTotalIncludingVAT"].Value;
                    summary.Attributes["Excess"].Value = excess;

                    if (calculation.GeneralCosts != null)
                    {
                        summary.Attributes["TotalLabourAmt"].Value = calculation.GeneralCosts.Attributes["TotalLabourAmt"].Value;
                        summary.Attributes["TotalPartsAmt"].Value = calculation.GeneralCosts.Attributes["TotalPartsAmt"].Value;
                    }

                    if (calculation.PaintCosts != null)
                    {
                        summary.Attributes["TotalLabourPaintAmt"].Value = calculation.PaintCosts.Attributes["TotalLabourPaintAmt"].Value;
                    }
                }
            }

            if (assessment != null && assessment.MailHeader != null)
            {
                summary.Attributes["MailMessageType"].Value = assessment.MailHeader.Attributes["MessageType"].Value;
            }

            persistence.SaveEntityGroup(summary);
        }

		/// <summary>
		/// Creates the Assessment Summary for the Assessment Snapshot
		/// </summary>
        /// <param name="inSnapshotID">The Snapshot for which to create the Summary</param>
        /// <param name="inPersistence">The object which issues the CreateSnapshotAssSummary Query</param>
        [Obsolete("Do Not Use this Any More", true)]
		public static void CreateSnapshotAssSummary( Guid inSnapshotID , OraclePersistence inPersistence )
		{
            OracleCommand Cmd = new OracleCommand("DOCUMENTCOMMANDS.CREATESNAPSHOTASSSUMMARY", inPersistence.OpenConnection().OracleConnection);

			try
			{
				Cmd.CommandType = CommandType.StoredProcedure;

				OracleParameter INSNAPSHOTID   =  Cmd.Parameters.Add(new OracleParameter("INSNAPSHOTID", OracleDbType.Raw));
				INSNAPSHOTID.Value = inSnapshotID.ToByteArray();

				Cmd.ExecuteNonQuery();
			}
			catch( Exception exc )
			{
				throw new DocumentCommandsException(exc );
			}
			finally
            {
                inPersistence.CloseConnection();
			}
		}

        /// <summary>
        /// Retrieves an Assessment Summary Value
        /// </summary>
        /// <param name="inOBID">Assessment OBID that the summary is associated</param>
        /// <param name="inAttribute">Name of the Assessment Summary Attribute</param>
        /// <exception cref="DocumentCommandsException">If More or less then 1 Assessment Summary object is found</exception>
        /// <returns>Result as an object type</returns>
        public static object GetAssessmentSummaryAttribute( Guid inOBID, string inAttribute, OraclePersistence inPersistence )
        {
			object result = null;

            inPersistence.OpenConnection();
            try
            {
                EntityList foundEntities = inPersistence.Search("Assessment_FK = :OBID", null,
                    typeof(AssessmentSummary), null, new string[] { "OBID" }, new object[] {  inOBID.ToByteArray() },
                    0);

                if ( foundEntities == null || foundEntities.Count != 1 )
                {
                    throw new DocumentCommandsException( string.Format( "Invalid Number of AssessmentSummary Records Found.  Expected 1, received {0}", 
                        ( foundEntities != null ? foundEntities.Count : 0 ) ) );
                }
				AssessmentSummary summary = foundEntities[ 0 ] as AssessmentSummary;

                if ( inAttribute == null )
                    result = summary;
                else
                    result = summary.Attributes[ inAttribute ].Value;
				
                return result;
            }
            catch( Exception exc )
            {
                throw new DocumentCommandsException(exc );
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Retrieves an Assessment Summary Value
        /// </summary>
        /// <param name="inOBID">Assessment OBID that the summary is associated</param>
        /// <param name="inAssociation">Name of the Assessment Summary Association</param>
        /// <exception cref="DocumentCommandsException">If More or less then 1 Assessment Summary object is found</exception>
        /// <returns>Result as an object type</returns>
        public static Entity GetAssessmentSummaryAssociated(Guid inOBID, string inAssociation, OraclePersistence inPersistence)
        {
            Entity result = null;

            inPersistence.OpenConnection();
            try
            {
                EntityList foundEntities = inPersistence.Search("Assessment_FK = :OBID", null,
                    typeof(AssessmentSummary), new string[] { inAssociation }, new string[] { "OBID" },
                    new object[] { inOBID.ToByteArray() }, 0);

                if (foundEntities == null || foundEntities.Count != 1)
                {
                    throw new DocumentCommandsException(string.Format("Invalid Number of AssessmentSummary Records Found.  Expected 1, received {0}",
                        (foundEntities != null ? foundEntities.Count : 0)));
                }
                AssessmentSummary summary = foundEntities[0] as AssessmentSummary;

                if (inAssociation != null)
                    result = summary.Associated[inAssociation].AsObject;

                return result;
            }
            catch (Exception exc)
            {
                throw new DocumentCommandsException(exc);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Retrieves a VARCHAR field from the Assessment Summary table which is expected to be at most
        /// 35 chars in length
        /// </summary>
        /// <param name="OBID">OBID of the Summary</param>
        /// <param name="field">The name of the field whose value is to be returned</param>
        /// <param name="inPersistence">Persistence used for the query</param>
        /// <returns>Attribute obtained from the AssessmentSummary Table</returns>
        public static string GetAssessmentSummaryField( Guid OBID, string field, OraclePersistence inPersistence )
        {
            string result = string.Empty;

            OracleCommand Cmd = null;
            try
            {
                Cmd = new OracleCommand("DOCUMENTCOMMANDS.GetAssessmentSummaryField", inPersistence.OpenConnection().OracleConnection);

                Cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter inOBID = Cmd.Parameters.Add(new OracleParameter("inOBID", OracleDbType.Raw));
                inOBID.Value = OBID.ToByteArray();

                OracleParameter inFieldName = Cmd.Parameters.Add(new OracleParameter("inFieldName", OracleDbType.Varchar2));
                inFieldName.Size = 30;
                inFieldName.Value = field;

                OracleParameter outFieldValue = Cmd.Parameters.Add(new OracleParameter("outFieldValue", OracleDbType.Varchar2));
                outFieldValue.Direction = ParameterDirection.Output;
                outFieldValue.Size = 35;

                Cmd.ExecuteNonQuery();

                result = ((INullable)outFieldValue.Value).IsNull ? string.Empty : outFieldValue.Value.ToString().Trim();

            }
            catch (Exception exc)
            {
                throw new DocumentCommandsException(exc);
            }
            finally
            {
                if (Cmd != null) Cmd.Dispose();
                inPersistence.CloseConnection();
            }

            return result;
        }

        /// <summary>
        /// Update's a flag for an Assessment to indicate whether an assessment is in the Parked List or NOT
        /// </summary>
        /// <param name="snapshotID">The snapshot id for the assessment to be updated</param>
        /// <param name="isParked">1 for true and 0 for false</param>
        /// <param name="inPersistence">Persistence used for the databse access</param>
        /// <returns>1 for true and 0 for false</returns>
        public static int UpdateParkedAssessment(Guid snapshotID, int isParked, OraclePersistence inPersistence )
        {
            int result = 0;

            OracleCommand Cmd = null;
            try
            {
                Cmd = new OracleCommand("DOCUMENTCOMMANDS.UpdateAssessmentParked", inPersistence.OpenConnection().OracleConnection);

                Cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter SNAPSHOTID = Cmd.Parameters.Add(new OracleParameter("inSnapshotID", OracleDbType.Raw));
                SNAPSHOTID.Value = snapshotID.ToByteArray();

                OracleParameter inParked = Cmd.Parameters.Add(new OracleParameter("inParked", OracleDbType.Int16));
                inParked.Value = isParked;

                Cmd.ExecuteNonQuery();

                result = 1;

            }
            catch (Exception exc)
            {
                throw new DocumentCommandsException(exc);
            }
            finally
            {
                if (Cmd != null) Cmd.Dispose();
                inPersistence.CloseConnection();
            }

            return result;
        }

        /// <summary>
        /// Retrieves the details of the SESSIONHISTORY entry for a particular session ID
        /// </summary>
        /// <param name="inSessionID">The Session GUID for the session</param>
        /// <param name="inPersistence">The persistence object to be used to retrieve the</param>
        /// <param name="outBusRole">The GUID of the Bus Role associated with the session</param>
        /// <param name="outCompany">The GUID of the Company associated with the session</param>
        /// <exception cref="DocumentCommandsException">If something goes wrong during the processing</exception>
        public static void GetSessionDetails( Guid inSessionID, out Guid outBusRole, out Guid outCompany, OraclePersistence inPersistence )
        {
            outCompany = Guid.Empty;
            outBusRole = Guid.Empty;

            inPersistence.OpenConnection();
            try
            {
                EntityList sessions = inPersistence.Search("OBID = :OBID", null, typeof(AeeSessionHistory), 
                    null, new string[] { "OBID" }, new object[] { inSessionID.ToByteArray(), }, 0 );

                if ( sessions != null && sessions.Count > 0 )
                {
                    AeeSessionHistory session = sessions[ 0 ] as AeeSessionHistory;

                    outCompany = session.Associated["Company"].AssociationKey.OBID;
                    outBusRole = session.Associated["AeeBusRole"].AssociationKey.OBID;
                }
            }
            catch( Exception exc )
            {
                throw new DocumentCommandsException(exc );
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Locates the OBID of the company associated with a particular SessionID
        /// </summary>
        /// <param name="inSessionID">The session identifier used to find the company</param>
        /// <param name="inPersistence">The Persistence used to locate the company</param>
        /// <exception cref="DocumentCommandsException">If something goes wrong in the processing</exception>
        /// <returns>The Company ID or <see cref="Guid.Empty" /> if not found be not in error</returns>
        public static Guid GetCompanyIDFromSessionID( Guid inSessionID, OraclePersistence inPersistence )
        {
            Guid result = Guid.Empty;

            OracleCommand Cmd = new OracleCommand("DOCUMENTCOMMANDS.GETCOMPANYIDFROMSESSIONID", inPersistence.OpenConnection().OracleConnection);

            try
            {
                Cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter INSESSIONID = Cmd.Parameters.Add(new OracleParameter("INSESSIONID", OracleDbType.Raw));
                INSESSIONID.Value = inSessionID.ToByteArray();

                OracleParameter OUTCOMPANYID = Cmd.Parameters.Add(new OracleParameter("OUTCOMPANYID", OracleDbType.Raw));
                OUTCOMPANYID.Direction = ParameterDirection.Output;
                OUTCOMPANYID.Size = 16;

                Cmd.ExecuteNonQuery();

                result = ((INullable)OUTCOMPANYID.Value).IsNull ? Guid.Empty : new Guid(((OracleBinary) (OUTCOMPANYID.Value)).Value);
            }
            catch( Exception exc )
            {
                throw new DocumentCommandsException(exc );
            }
            finally
            {
                Cmd.Dispose();
                inPersistence.CloseConnection();
            }

            return result;
        }

        /// <summary>
        /// Locates the OBID of the company associated with a particular WorkproviderID
        /// </summary>
        /// <param name="workProviderID">The WorkproviderID identifier used to find the company</param>
        /// <param name="inPersistence">The Persistence used to locate the company</param>
        /// <exception cref="DocumentCommandsException">If something goes wrong in the processing</exception>
        /// <returns>The Company ID or <see cref="Guid.Empty" /> if not found be not in error</returns>
        public static Guid GetCompanyIDFromWorkProviderID( Guid workProviderID, OraclePersistence inPersistence )
        {
            Guid result = Guid.Empty;

            OracleCommand Cmd = new OracleCommand("DOCUMENTCOMMANDS.GETCOMPANYIDFROMWORKPROVIDERID", inPersistence.OpenConnection().OracleConnection);

            try
            {
                Cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter INWORKPROVIDERID = Cmd.Parameters.Add(new OracleParameter("INWorkProviderID", OracleDbType.Raw));
                INWORKPROVIDERID.Value = workProviderID.ToByteArray();

                OracleParameter OUTCOMPANYID = Cmd.Parameters.Add(new OracleParameter("OUTCOMPANYID", OracleDbType.Raw));
                OUTCOMPANYID.Direction = ParameterDirection.Output;
                OUTCOMPANYID.Size = 16;

                Cmd.ExecuteNonQuery();

                result = ((INullable)OUTCOMPANYID.Value).IsNull ? Guid.Empty : new Guid(((OracleBinary) (OUTCOMPANYID.Value)).Value);
            }
            catch( Exception exc )
            {
                throw new DocumentCommandsException(exc);
            }
            finally
            {
                Cmd.Dispose();
                inPersistence.CloseConnection();
            }

            return result;
        }

        /// <summary>
        /// Retrieves IDs for terminal, site and customer numth based on the passed in session ID.
        /// </summary>
        /// <param name="inSessionID">The session identifier used to find the details</param>
        /// <param name="inPersistence">The Persistence used to locate the info.</param>
        /// <param name="terminalID">Terminal ID</param>
        /// <param name="siteID">Site ID</param>
        /// <param name="customerNumber">Customer Number</param>
        /// <exception cref="DocumentCommandsException">If something goes wrong in the processing</exception>
        public static void GetIDsForSessionID(Guid inSessionID, OraclePersistence inPersistence, out string terminalID, out string siteID, 
            out string customerNumber)
        {
            OracleCommand Cmd = inPersistence.OpenConnection().CreateOracleCommand("BACKOFFICEINTEGRATION.GETIDSFORSESSIONID");

            try
            {
                Cmd.CommandType = CommandType.StoredProcedure;

                // input paramter
                OracleParameter INSESSIONID = Cmd.Parameters.Add(new OracleParameter("inSessionID", OracleDbType.Raw));
                INSESSIONID.Value = inSessionID.ToByteArray();

                // output parameters
                OracleParameter OUTTERMINALID = Cmd.Parameters.Add(new OracleParameter("outTerminalID", OracleDbType.Varchar2));
                OUTTERMINALID.Direction = ParameterDirection.Output;
                OUTTERMINALID.Size = 8000;

                OracleParameter OUTSITEID = Cmd.Parameters.Add(new OracleParameter("outSiteID", OracleDbType.Varchar2));
                OUTSITEID.Direction = ParameterDirection.Output;
                OUTSITEID.Size = 8000;

                OracleParameter OUTCUSTOMERNUMBER = Cmd.Parameters.Add(new OracleParameter("outCustomerNumber", OracleDbType.Varchar2));
                OUTCUSTOMERNUMBER.Direction = ParameterDirection.Output;
                OUTCUSTOMERNUMBER.Size = 8000;

                Cmd.ExecuteNonQuery();

                terminalID = OUTTERMINALID.Value.ToString();
                siteID = OUTSITEID.Value.ToString();
                customerNumber = OUTCUSTOMERNUMBER.Value.ToString();
            }
            catch( Exception exc )
            {
                throw new DocumentCommandsException(exc );
            }
            finally
            {
                Cmd.Dispose();
                inPersistence.CloseConnection();
            }
        }
        #endregion
    }
}
