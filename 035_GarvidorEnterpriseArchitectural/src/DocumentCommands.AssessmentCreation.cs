/*
 * Wraps the assessment-creation stored procedures (the AssessmentCreation and CHKHISTORY_UTILITIES
 * Oracle packages) and some entity lookups on SnapshotAssessmentSummary and PreContactDetails
 * through a shared OraclePersistence. Each method follows the same path: open the persistence
 * connection, bind inputs, run one procedure call, search or save, and map the results into out
 * parameters, a DataTable or an entity list. Guids travel both ways as 16-byte RAW values, and a
 * database null in an output maps to Guid.Empty or string.Empty. Any exception is rethrown wrapped
 * in DocumentCommandsException, and CloseConnection runs in a finally block on both success and
 * failure.
 */
using Garvidor.Common.Persistence;

namespace Garvidor.Enterprise.Architectural
{
	using System;
	using System.Data;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common;
	using Garvidor.Enterprise.Entities;
	using Garvidor.Enterprise.Architectural.DocumentContracts.InputContracts;
	using Garvidor.Enterprise.Architectural.DocumentContracts.OutputContracts;
	using Garvidor.Common.BaseContracts;
	using Oracle.DataAccess.Client;
	using Oracle.DataAccess.Types;



	/// <summary>
	/// Document Commands are used to Insert, Update Or Delete of data on the data source
	/// </summary>
	public partial class DocumentCommands
	{
		#region static methods

		/// <summary>
		/// Create new Assessment
		/// </summary>
		/// <param name="userId">User Id</param>
		/// <param name="notInferAssNumOnBridge">Infer Assessment Number On Bridge</param>
		/// <param name="useAssPrePerWP">Use Assignment Prefix Per Work Provider</param>
		/// <param name="countryCode">Country Code</param>
		/// <param name="inPersistence">OraclePersistence object</param>
		/// <param name="assignToCompany">Assign To company</param>
		/// <param name="assignedUser">Assigned User</param>
		/// <param name="poolAssigned">Pool Assigned</param>
		/// <param name="new_Originator">New assessment Originator</param>
		/// <param name="newAssessmentntNumber">New Assessment Number</param>
		/// <param name="currentSequence">Specifies the assessment sequence number</param>
		/// <param name="internalReference">Specifies the internal Reference</param>
		/// <param name="insuranceWPCode">Specifies the insurance work provider code</param>
		/// <param name="assignedUserId">Specifies the assigned user id</param>
		/// <param name="assignedCompanyId">Specifies the assigned company Id</param>
		/// <param name="dtRate">Specifies the Rate cursor Data Table</param>
		/// <param name="poolID">Specifies the Pool Id</param>
		/// <param name="InitialStatus">Specifies the possible initial status of the assessment</param>
		/// <param name="customerNumber">Specifies the customer number</param>
		/// <param name="currentWorkerTI">Specifies the current worker telephone indicator</param>
		/// <param name="insurerTI">Specifies the insurer telephone indicator</param>
		/// <param name="currentWorkerSiteId">Specifies the current worker site id</param>
		/// <param name="insurerSiteId">Specifies the insurer site id</param>
		/// <param name="statusDescription">Specifies the Status Description</param>
		public static void CreateAssessmentInfo( Guid userId,
												Guid insuranceCompanyId,
												bool notInferAssNumOnBridge,
												bool useAssPrePerWP,
												string countryCode,
												string assignToCompany,
												string assignedUser,
												string poolAssigned,
												OraclePersistence inPersistence,
												out string new_Originator,
												out string newAssessmentntNumber,
												out int currentSequence,
												out string internalReference,
												out int insuranceWPCode,
												out Guid assignedUserId,
												out Guid assignedCompanyId,
												out DataTable dtRate,
												out Guid poolID,
												out Guid InitialStatus,
												out string customerNumber,
												out string currentWorkerTI,
												out string insurerTI,
												out string currentWorkerSiteId,
												out string insurerSiteId,
												out Guid wfDefinitionId,
												out string statusDescription)
		{
			// The connection is opened while the command is built, before the try block, so a
			// failure inside OpenConnection escapes unwrapped and CloseConnection is not called
			// for it.
			OracleCommand oraCmd = new OracleCommand("AssessmentCreation.CreateAssessmentInfo", inPersistence.OpenConnection().OracleConnection);
			try
			{
				oraCmd.CommandType = CommandType.StoredProcedure;
				// ODP.NET binds parameters by position unless BindByName is set, so the order of
				// these Add calls must match the procedure's parameter list. The names are used
				// afterwards to read outputs back from the collection. Guids are sent as their
				// ToByteArray bytes in RAW parameters.
				OracleParameter oraParam = oraCmd.Parameters.Add(new OracleParameter("inAeeBusRoleId", OracleDbType.Raw));
				oraParam.Value = userId.ToByteArray();

				oraParam = oraCmd.Parameters.Add(new OracleParameter("inInsuranceCompanyId", OracleDbType.Raw));
				oraParam.Value = insuranceCompanyId.ToByteArray();

				oraParam = oraCmd.Parameters.Add(new OracleParameter("inNotInferAssNumOnBridge", OracleDbType.Decimal));
				// The flag is inverted here: a true notInferAssNumOnBridge sends 0 and a false one
				// sends -1, so the procedure receives -1 when inference is wanted.
				oraParam.Value = notInferAssNumOnBridge ? 0 : -1;

				oraParam = oraCmd.Parameters.Add(new OracleParameter("inUseAssPrePerWP", OracleDbType.Decimal));
				// Uses the same -1 for true and 0 for false encoding, but without inversion: true
				// sends -1 and false sends 0.
				oraParam.Value = useAssPrePerWP ? -1 : 0;

				oraParam = oraCmd.Parameters.Add(new OracleParameter("inCountryCode", OracleDbType.Varchar2));
				// Trims and uppercases, so " gb " becomes "GB". A null countryCode throws inside
				// the try and surfaces as a DocumentCommandsException.
				oraParam.Value = countryCode.Trim().ToUpper();

				oraParam = oraCmd.Parameters.Add(new OracleParameter("inAssignToCompany", OracleDbType.Varchar2));
				// Trimmed but not null-checked, unlike poolAssigned below, so null throws and is
				// wrapped.
				oraParam.Value = assignToCompany.Trim();

				oraParam = oraCmd.Parameters.Add(new OracleParameter("inAssignedUser", OracleDbType.Varchar2));
				oraParam.Value = assignedUser.Trim();

				oraParam = oraCmd.Parameters.Add(new OracleParameter("inPoolAssigned", OracleDbType.Varchar2));
				// Null or empty pool text is sent as an empty string; anything else is trimmed
				// first.
				oraParam.Value = string.IsNullOrEmpty(poolAssigned) ? "" : poolAssigned.Trim();

				oraParam = oraCmd.Parameters.Add(new OracleParameter("outNew_Originator", OracleDbType.Varchar2));
				// For a Varchar2 output, Size sets the largest string the provider will accept
				// back; the other string outputs use 100, 16 or 30.
				oraParam.Size = 1000;
				oraParam.Direction = ParameterDirection.Output;

				oraParam = oraCmd.Parameters.Add(new OracleParameter("outNewAssessmentntNumber", OracleDbType.Varchar2));
				oraParam.Size = 1000;
				oraParam.Direction = ParameterDirection.Output;

				// Numeric outputs need no Size; the value comes back as an Oracle decimal type and
				// is converted after execution.
				oraParam = oraCmd.Parameters.Add(new OracleParameter("outCurrentSequence", OracleDbType.Decimal));
				oraParam.Direction = ParameterDirection.Output;

				// The ref cursor output is read only after the scalar outputs and is filled into
				// dtRate at the end of the try block.
				oraParam = oraCmd.Parameters.Add(new OracleParameter("ourRate", OracleDbType.RefCursor));
				oraParam.Direction = ParameterDirection.Output;
				
				oraParam = oraCmd.Parameters.Add(new OracleParameter("outinternalReference", OracleDbType.Varchar2));
				oraParam.Size = 100;
				oraParam.Direction = ParameterDirection.Output;

				oraParam = oraCmd.Parameters.Add(new OracleParameter("outInsuranceWPCode", OracleDbType.Decimal));
				oraParam.Direction = ParameterDirection.Output;

				oraParam = oraCmd.Parameters.Add(new OracleParameter("outAssignedUserId", OracleDbType.Raw));
				// Size 16 matches the byte length of a Guid, so the returned RAW can be passed
				// straight to the Guid constructor.
				oraParam.Size = 16;
				oraParam.Direction = ParameterDirection.Output;

				oraParam = oraCmd.Parameters.Add(new OracleParameter("outAssignedCompanyId", OracleDbType.Raw));
				oraParam.Size = 16;
				oraParam.Direction = ParameterDirection.Output;

				oraParam = oraCmd.Parameters.Add(new OracleParameter("outPoolID", OracleDbType.Raw));
				oraParam.Size = 16;
				oraParam.Direction = ParameterDirection.Output;

				oraParam = oraCmd.Parameters.Add(new OracleParameter("outInitialStatus", OracleDbType.Raw));
				oraParam.Size = 16;
				oraParam.Direction = ParameterDirection.Output;
				
				oraParam = oraCmd.Parameters.Add(new OracleParameter("outCustomerNumber", OracleDbType.Varchar2));
				// The string outputs from here on are capped at 16 characters; the status
				// description below allows 30.
				oraParam.Size = 16;
				oraParam.Direction = ParameterDirection.Output;
				
				oraParam = oraCmd.Parameters.Add(new OracleParameter("outCurrentWorkerTI", OracleDbType.Varchar2));
				oraParam.Size = 16;
				oraParam.Direction = ParameterDirection.Output;

				oraParam = oraCmd.Parameters.Add(new OracleParameter("outInsurerTI", OracleDbType.Varchar2));
				oraParam.Size = 16;
				oraParam.Direction = ParameterDirection.Output;

				oraParam = oraCmd.Parameters.Add(new OracleParameter("outCurrentWorkerSiteId", OracleDbType.Varchar2));
				oraParam.Size = 16;
				oraParam.Direction = ParameterDirection.Output;

				oraParam = oraCmd.Parameters.Add(new OracleParameter("outInsurerSiteId", OracleDbType.Varchar2));
				oraParam.Size = 16;
				oraParam.Direction = ParameterDirection.Output;

				oraParam = oraCmd.Parameters.Add(new OracleParameter("outWfDefinitionId", OracleDbType.Raw));
				oraParam.Size = 16;
				oraParam.Direction = ParameterDirection.Output;

				oraParam = oraCmd.Parameters.Add(new OracleParameter("outStatusDescription", OracleDbType.Varchar2));
				oraParam.Size = 30;
				oraParam.Direction = ParameterDirection.Output;

				// Runs the procedure once; every output parameter and the cursor are readable only
				// after this call.
				oraCmd.ExecuteNonQuery();

				//read output parameters
				new_Originator = oraCmd.Parameters["outNew_Originator"].Value.ToString();
				// Unlike the fields further down, the originator and assessment number are not
				// null-checked, so they carry whatever ToString yields for a database null.
				newAssessmentntNumber = oraCmd.Parameters["outNewAssessmentntNumber"].Value.ToString();
				// Converts through the decimal's text. The procedure must return a numeric value
				// here, otherwise Convert.ToInt32 throws and the error is wrapped below.
				currentSequence = Convert.ToInt32(oraCmd.Parameters["outCurrentSequence"].Value.ToString());
				internalReference = oraCmd.Parameters["outinternalReference"].Value.ToString();
				insuranceWPCode = Convert.ToInt32(oraCmd.Parameters["outInsuranceWPCode"].Value.ToString());

				// ODP.NET Oracle types return the text "null" from ToString when they hold a
				// database null. That is how this check detects a missing id before the value is
				// cast to OracleBinary.
				if (oraCmd.Parameters["outAssignedUserId"].Value.ToString() != "null")
				{
					byte[] buffer = ((OracleBinary) (oraCmd.Parameters["outAssignedUserId"].Value)).Value;
					// new Guid(byte[]) needs exactly 16 bytes. It reads them in the same order
					// ToByteArray writes them, so ids written by these methods come back
					// unchanged.
					assignedUserId = new Guid(buffer);
				}
				else
					assignedUserId = Guid.Empty;

				// Same null-to-Guid.Empty mapping as the assigned user id.
				if (oraCmd.Parameters["outAssignedCompanyId"].Value.ToString() != "null")
				{
					byte[] buffer = ((OracleBinary) (oraCmd.Parameters["outAssignedCompanyId"].Value)).Value;
					assignedCompanyId = new Guid(buffer);
				}
				else
					assignedCompanyId = Guid.Empty;

				// A null pool id also becomes Guid.Empty.
				if (oraCmd.Parameters["outPoolID"].Value.ToString() != "null")
				{
					byte[] buffer = ((OracleBinary) (oraCmd.Parameters["outPoolID"].Value)).Value;
					poolID = new Guid(buffer);
				}
				else
					poolID = Guid.Empty;

				// A null initial status becomes Guid.Empty. FinishAssessmentCreation in turn sends
				// Guid.Empty as a database null.
				if (oraCmd.Parameters["outInitialStatus"].Value.ToString() != "null")
				{
					byte[] buffer = ((OracleBinary)(oraCmd.Parameters["outInitialStatus"].Value)).Value;
					InitialStatus = new Guid(buffer);
				}
				else
					InitialStatus = Guid.Empty;

				// Each of these string outputs maps a database null, which reads as "null", to
				// string.Empty. The value is read twice: once to test it and once to return it.
				customerNumber = oraCmd.Parameters["outCustomerNumber"].Value.ToString() == "null" ? string.Empty : oraCmd.Parameters["outCustomerNumber"].Value.ToString();
				currentWorkerTI = oraCmd.Parameters["outCurrentWorkerTI"].Value.ToString() == "null" ? string.Empty : oraCmd.Parameters["outCurrentWorkerTI"].Value.ToString();
				insurerTI = oraCmd.Parameters["outInsurerTI"].Value.ToString() == "null" ? string.Empty : oraCmd.Parameters["outInsurerTI"].Value.ToString();
				currentWorkerSiteId = oraCmd.Parameters["outCurrentWorkerSiteId"].Value.ToString() == "null" ? string.Empty : oraCmd.Parameters["outCurrentWorkerSiteId"].Value.ToString();
				insurerSiteId = oraCmd.Parameters["outInsurerSiteId"].Value.ToString() == "null" ? string.Empty : oraCmd.Parameters["outInsurerSiteId"].Value.ToString();

				// A null workflow definition id maps to Guid.Empty in the same way as the other
				// RAW outputs.
				if (oraCmd.Parameters["outWfDefinitionId"].Value.ToString() != "null")
				{
					byte[] buffer = ((OracleBinary) (oraCmd.Parameters["outWfDefinitionId"].Value)).Value;
					wfDefinitionId = new Guid(buffer);
				}
				else
					wfDefinitionId = Guid.Empty;

				// Same "null"-to-empty rule for the status description, which is capped at 30
				// characters.
				statusDescription = oraCmd.Parameters["outStatusDescription"].Value.ToString() == "null" ? string.Empty : oraCmd.Parameters["outStatusDescription"].Value.ToString();

				// The cursor must be read while the connection is still open, which is why the
				// fill happens inside the try and before the finally closes the connection.
				OracleRefCursor oraRC = (OracleRefCursor)oraCmd.Parameters["ourRate"].Value;
				OracleDataAdapter da = new OracleDataAdapter();
				dtRate = new DataTable();
				// Fill creates the columns from the cursor's result set and adds one row for each
				// fetched record. An empty cursor yields a table with no rows.
				da.Fill(dtRate, oraRC);
			}
			catch (Exception ex)
			{
				// Every failure is rethrown with the original as the wrapped exception, so callers
				// need to catch only DocumentCommandsException. This includes null inputs,
				// conversion errors and provider errors.
				throw new DocumentCommandsException(ex);
			}
			finally
			{
				// Runs on both success and failure, after the out values and the rate table have
				// been filled.
				inPersistence.CloseConnection();
			}
		}
	
		/// <summary>
		/// Update the snapshot assessment summary
		/// </summary>
		/// <param name="inSnapshotId">Snapshot ID</param>
		/// <param name="inAttributeName">Specifies the attribute to be updated</param>
		/// <param name="iNewValue">New Value</param>
		/// <param name="inPersistence">OraclePersistence object</param>
		public static void UpdateSnapshotAssessmentSummaryAttribute( Guid inSnapshotId, string inAttributeName, object iNewValue, OraclePersistence inPersistence)
		{
			// The open connection is used by the Find and SaveEntity calls below rather than by a
			// command object.
			inPersistence.OpenConnection();
			try
			{
				//find data
				SnapshotAssessmentSummary mySnapshotAssessmentSummary =
					inPersistence.Find(new OID (inSnapshotId), typeof (SnapshotAssessmentSummary)) as SnapshotAssessmentSummary;
				
				//update data
				if (mySnapshotAssessmentSummary != null)
				{
					// The attribute is chosen by name at run time. If no snapshot summary has that
					// id, nothing is changed or saved, and no error is raised.
					mySnapshotAssessmentSummary.Attributes[inAttributeName].Value = iNewValue;
					//save data
					inPersistence.SaveEntity(mySnapshotAssessmentSummary);
				}					 
			}
			catch (Exception ex)
			{
				// Wraps lookup, attribute or save failures like the other methods do.
				throw new DocumentCommandsException(ex);
			}
			finally
			{
				// Closes the connection opened at the start of the method on every path.
				inPersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Update the snapshot assessment summary
		/// </summary>
		/// <param name="inSnapshotId">Snapshot ID</param>
		/// <param name="inAttributeName">Specifies the attribute to be updated</param>
		/// <param name="iNewValue">New Value</param>
		/// <param name="inPersistence">OraclePersistence object</param>
		public static void UpdateSnapshotAssessmentSummaryAttribute(OID inSnapshotId, string inAttributeName, object iNewValue, OraclePersistence inPersistence)
		{
			// This overload takes an OID that is already built. The Guid overload above wraps its
			// id in new OID(guid) and then follows the same find, set and save steps.
			inPersistence.OpenConnection();
			try
			{
				//find data
				SnapshotAssessmentSummary mySnapshotAssessmentSummary =
					inPersistence.Find(inSnapshotId, typeof(SnapshotAssessmentSummary)) as SnapshotAssessmentSummary;

				//update data
				if (mySnapshotAssessmentSummary != null)
				{
					// An unmatched id again leaves the data untouched and returns quietly.
					mySnapshotAssessmentSummary.Attributes[inAttributeName].Value = iNewValue;
					//save data
					inPersistence.SaveEntity(mySnapshotAssessmentSummary);
				}
			}
			catch (Exception ex)
			{
				// Any failure from Find, the attribute indexer or SaveEntity is wrapped here.
				throw new DocumentCommandsException(ex);
			}
			finally
			{
				// The connection is released whether or not the save succeeded.
				inPersistence.CloseConnection();
			}
		}
        
		/// <summary>
		/// Responsible to update the SnapshotAssessmentSummary Derived Attribute
		/// </summary>
		/// <param name="inOBID">Assessment OBID</param>
		/// <param name="inAssociationName">SnapshotAssessmentSummary Derived Attribute to update</param>
		/// <param name="inNewValue">New Value to attribute</param>
		/// <param name="inPersistence">OraclePersistence object</param>
		public static void UpdateSnapshotAssessmentSummaryAssociated(Guid inOBID, string inAssociationName, object inNewValue, OraclePersistence inPersistence)
		{
			// Unlike the attribute updates, this method looks the summary up by search on its
			// SNAPSHOTID column rather than by its own id.
			inPersistence.OpenConnection();
			try
			{
				// The bind name OBID is paired with the Guid's bytes, so the filter matches the
				// RAW SNAPSHOTID column.
				EntityList list = inPersistence.Search("SNAPSHOTID = :OBID", null, typeof(SnapshotAssessmentSummary),
					null,
													  new string[]{"OBID"},
													  new object[]{inOBID.ToByteArray()},
													  0);

				// Exactly one matching record is required. Two matches give the message "Expected
				// 1 SnapshotAssessmentSummary record, received 2", and a null list reports 0. The
				// exception is thrown inside the try, so the catch below wraps it once more.
				if (list == null || list.Count != 1)
					throw new DocumentCommandsException(
						string.Format("Expected 1 SnapshotAssessmentSummary record, received {0}", list == null ? 0 : list.Count));

				// The single result is cast with as; the association update below assumes it is a
				// SnapshotAssessmentSummary.
				SnapshotAssessmentSummary mySnapshotAssessmentSummary = list[0] as SnapshotAssessmentSummary;
				// Only Guid values are supported. For any other value, including null, the
				// exception names the type, or says "null", and nothing is saved.
				if (inNewValue is Guid)
				{	
					// The Guid is turned into an OID with a second argument of 0 before it becomes
					// the association key.
					OID assID = new OID((Guid)inNewValue, (short)0);
					// Sets the key of the named association rather than an attribute value, so the
					// record now points at a different associated entity.
					mySnapshotAssessmentSummary.Associated[inAssociationName].AssociationKey = assID;
				}
				else
                    throw new DocumentCommandsException("Unable to handle NewValue of type " + (inNewValue == null ? "null" : inNewValue.GetType().Name));
                // save data
                inPersistence.SaveEntity(mySnapshotAssessmentSummary);
            }
			catch (Exception ex)
			{
				// Wraps search, validation and save failures alike.
				throw new DocumentCommandsException(ex);
			}
			finally
			{
				// Closes the connection on every path, including the two validation throws above.
				inPersistence.CloseConnection();
			}
		}

		/// <summary>
		/// To create assessment Info
		/// </summary>
		/// <param name="inSnapshotId">specifies the temporary assessment id</param>
		/// <param name="assignedTo">assigned to user</param>
		/// <param name="insurerCompanyId">insureer company id</param>
		/// <param name="inPersistence">OraclePersistence object</param>
		/// <param name="newAssessmentId">new assessment id</param>
		public static void FinishAssessmentCreation( Guid inSnapshotId,
													 Guid assignedTo,
													 Guid insurerCompanyId,
													 Guid initialStatus,
													 OraclePersistence inPersistence,
													 out Guid newAssessmentId)
		{
			// As in CreateAssessmentInfo, the connection opens before the try block.
			OracleCommand oraCmd = new OracleCommand("AssessmentCreation.FinishAssessmentCreation", inPersistence.OpenConnection().OracleConnection);
			try
			{
				oraCmd.CommandType = CommandType.StoredProcedure;
				OracleParameter oraParam = oraCmd.Parameters.Add(new OracleParameter("inSnapshotId", OracleDbType.Raw));
				// The parameters are bound in the procedure's positional order; all three ids are
				// sent as RAW bytes.
				oraParam.Value = inSnapshotId.ToByteArray();
				
				oraParam = oraCmd.Parameters.Add(new OracleParameter("inAssignedTo", OracleDbType.Raw));
				oraParam.Value = assignedTo.ToByteArray();

				oraParam = oraCmd.Parameters.Add(new OracleParameter("inCompanyId", OracleDbType.Raw));
				oraParam.Value = insurerCompanyId.ToByteArray();

				oraParam = oraCmd.Parameters.Add(new OracleParameter("inInitialStatus", OracleDbType.Raw));
				
                // Guid.Empty stands for "no initial status". A null Value sends a database NULL
                // for this parameter, so the procedure does not receive the empty Guid's bytes.
                if (initialStatus == Guid.Empty)
                    oraParam.Value = null;
				else
				    oraParam.Value = initialStatus.ToByteArray();

				// oraParam now refers to this output parameter, so it is read directly after
				// execution without a lookup by name.
				oraParam = oraCmd.Parameters.Add(new OracleParameter("outNewAssessmentId", OracleDbType.Raw));
				oraParam.Size = 16;
				oraParam.Direction = ParameterDirection.Output;

				oraCmd.ExecuteNonQuery();
                // Unlike the ToString test used elsewhere, this checks both a C# null and
                // OracleBinary.IsNull. Either case returns Guid.Empty.
                if (oraParam.Value != null && !((OracleBinary)(oraParam.Value)).IsNull)
                {
                    byte[] buffer = ((OracleBinary)(oraParam.Value)).Value;
                    newAssessmentId = new Guid(buffer);
                }
                else
                    newAssessmentId = Guid.Empty;
            }
			catch (Exception ex)
			{
				// Errors from the procedure or from the Guid conversion reach callers as
				// DocumentCommandsException.
				throw new DocumentCommandsException(ex);
			}
			finally
			{
				// Closes the connection on success and on failure.
				inPersistence.CloseConnection();
			}
		}

		/// <summary>
		/// To Get Assessment initial status
		/// </summary>
		/// <param name="inWorkProviderCode">Specifies the work provider code</param>
		/// <param name="inPersistence">OraclePersistence object</param>
		/// <param name="initialStatusId">Specifies the initial status Id</param>
		public static void GetInitialStatus( int inWorkProviderCode,
											 OraclePersistence inPersistence,
											 out Guid initialStatusId)
		{
			// Looks up a workflow status id from a numeric work provider code.
			OracleCommand oraCmd = new OracleCommand("AssessmentCreation.GetInitialStatus", inPersistence.OpenConnection().OracleConnection);
			try
			{
				oraCmd.CommandType = CommandType.StoredProcedure;
				OracleParameter oraParam = oraCmd.Parameters.Add(new OracleParameter("inWorkProviderCode", OracleDbType.Decimal));
				// The int is bound directly to a Decimal parameter.
				oraParam.Value = inWorkProviderCode;

				oraParam = oraCmd.Parameters.Add(new OracleParameter("outWFStatusId", OracleDbType.Raw));
				oraParam.Size = 16;
				// Size 16 matches the length of the Guid built from the result.
				oraParam.Direction = ParameterDirection.Output;

				oraCmd.ExecuteNonQuery();
                // A null RAW result maps to Guid.Empty; otherwise its 16 bytes become the status
                // id.
                if ((OracleBinary)(oraParam.Value) != OracleBinary.Null)
                {
                    byte[] buffer = ((OracleBinary) (oraParam.Value)).Value;
                    initialStatusId = new Guid(buffer);
                }
                else
                    initialStatusId = Guid.Empty;
            }
			catch (Exception ex)
			{
				// Wraps provider or conversion failures.
				throw new DocumentCommandsException(ex);
			}
			finally
			{
				// Closes the connection on every path.
				inPersistence.CloseConnection();
			}
		}

		/// <summary>
		/// To Get the details required for Reassign All to Another Company screen
		/// </summary>
		/// <param name="wan">Specifies the WAN</param>
		/// <param name="fromCompanyCode">Specifies the From Company Code</param>
		/// <param name="toCompnanyCode">Specifies the To Company Code</param>
		/// <param name="inPersistence">OraclePersistence object</param>
		/// <param name="fromCompanyId">Specifies the From Company Id</param>
		/// <param name="toCompanyId">Specifies the To Company Id</param>
		/// <param name="dtAssessments">Specifies the assessments</param>
		/// <param name="newOriginator">Specifies the new Originator</param>
		/// <param name="assignedUserId">Specifies the Assigned User Id</param>
		/// <param name="assignedPoolId">Specifies the assigned pool Id</param>
		public static void GetReassignToCompanyInfo( string wan,
													 string fromCompanyCode,
													 string toCompnanyCode,
													 string assignedUser,
													 string assignedPool,
													 OraclePersistence inPersistence,
													 out Guid fromCompanyId,
													 out Guid toCompanyId,
													 out DataTable dtAssessments,
													 out string newOriginator,
													 out Guid assignedUserId,
													 out Guid assignedPoolId)
		{
			// Gathers company ids, an assessment list and assignment ids in one procedure call.
			OracleCommand oraCmd = new OracleCommand("AssessmentCreation.ReassignToCompanyInfo", inPersistence.OpenConnection().OracleConnection);
			try
			{
				oraCmd.CommandType = CommandType.StoredProcedure;
				OracleParameter oraParam = oraCmd.Parameters.Add(new OracleParameter("inWAN", OracleDbType.Varchar2));
				// Unlike CreateAssessmentInfo, these text inputs are passed as given, without
				// trimming or null handling.
				oraParam.Value = wan;

				oraParam = oraCmd.Parameters.Add(new OracleParameter("inFromCompanyCode", OracleDbType.Varchar2));
				oraParam.Value = fromCompanyCode;

				oraParam = oraCmd.Parameters.Add(new OracleParameter("inToCompanyCode", OracleDbType.Varchar2));
				oraParam.Value = toCompnanyCode;

				oraParam = oraCmd.Parameters.Add(new OracleParameter("inAssignedUser", OracleDbType.Varchar2));
				oraParam.Value = assignedUser;

				oraParam = oraCmd.Parameters.Add(new OracleParameter("inAssignedPool", OracleDbType.Varchar2));
				oraParam.Value = assignedPool;

				oraParam = oraCmd.Parameters.Add(new OracleParameter("outFromCompanyId", OracleDbType.Raw));
				oraParam.Size = 16;
				oraParam.Direction = ParameterDirection.Output;

				oraParam = oraCmd.Parameters.Add(new OracleParameter("outToCompanyId", OracleDbType.Raw));
				oraParam.Size = 16;
				oraParam.Direction = ParameterDirection.Output;

				oraParam = oraCmd.Parameters.Add(new OracleParameter("outAssessments", OracleDbType.RefCursor));
				oraParam.Direction = ParameterDirection.Output;

				// This output is bound because positional binding needs every procedure parameter
				// in order; this method does not read its value.
				oraParam = oraCmd.Parameters.Add(new OracleParameter("outCodeError", OracleDbType.Varchar2));
				oraParam.Size = 100;
				oraParam.Direction = ParameterDirection.Output;

				oraParam = oraCmd.Parameters.Add(new OracleParameter("outNew_Originator", OracleDbType.Varchar2));
				oraParam.Size = 100;
				oraParam.Direction = ParameterDirection.Output;

				oraParam = oraCmd.Parameters.Add(new OracleParameter("outAssignedUserId", OracleDbType.Raw));
				oraParam.Size = 16;
				oraParam.Direction = ParameterDirection.Output;

				oraParam = oraCmd.Parameters.Add(new OracleParameter("outAssignedPoolId", OracleDbType.Raw));
				oraParam.Size = 16;
				oraParam.Direction = ParameterDirection.Output;

				oraCmd.ExecuteNonQuery();

				// The originator is not null-checked, so a database null comes back as the text
				// ToString gives for it.
				newOriginator = oraCmd.Parameters["outNew_Originator"].Value.ToString();
				// A "null" company id maps to Guid.Empty, using the same ToString test as
				// CreateAssessmentInfo.
				if (oraCmd.Parameters["outFromCompanyId"].Value.ToString() != "null")
				{
					byte[] buffer = ((OracleBinary) (oraCmd.Parameters["outFromCompanyId"].Value)).Value;
					fromCompanyId = new Guid(buffer);
				}
				else
					fromCompanyId = Guid.Empty;

				// Same mapping for the target company.
				if (oraCmd.Parameters["outToCompanyId"].Value.ToString() != "null")
				{
					byte[] buffer = ((OracleBinary) (oraCmd.Parameters["outToCompanyId"].Value)).Value;
					toCompanyId = new Guid(buffer);
				}
				else
					toCompanyId = Guid.Empty;

				// The assessments cursor is read while the connection is still open, before the
				// finally closes it.
				OracleRefCursor oraRC = (OracleRefCursor)oraCmd.Parameters["outAssessments"].Value;
				OracleDataAdapter da = new OracleDataAdapter();
				dtAssessments = new DataTable();
				// Each row of the cursor becomes a DataTable row; with no matching assessments the
				// table is empty.
				da.Fill(dtAssessments, oraRC);

				// A missing assigned user id maps to Guid.Empty.
				if (oraCmd.Parameters["outAssignedUserId"].Value.ToString() != "null")
				{
					byte[] buffer = ((OracleBinary) (oraCmd.Parameters["outAssignedUserId"].Value)).Value;
					assignedUserId = new Guid(buffer);
				}
				else
					assignedUserId = Guid.Empty;

				// A missing assigned pool id maps to Guid.Empty.
				if (oraCmd.Parameters["outAssignedPoolId"].Value.ToString() != "null")
				{
					byte[] buffer = ((OracleBinary) (oraCmd.Parameters["outAssignedPoolId"].Value)).Value;
					assignedPoolId = new Guid(buffer);
				}
				else
					assignedPoolId = Guid.Empty;
			}
			catch (Exception ex)
			{
				// Every failure is reported as DocumentCommandsException.
				throw new DocumentCommandsException(ex);
			}
			finally
			{
				// Closes the connection after the cursor and the outputs have been read.
				inPersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Method to Get Temporary Assessment Contact Detail
		/// </summary>
		/// <param name="temAsmntId">Temporary Assignment Identifier</param>
		/// <param name="inPersistence">OraclePersistence object</param>
		/// <returns>Entity List of Pre Contact Details record</returns>
		public static EntityList<PreContactDetails> GetTemporaryAssessmentContactDetail(Guid temAsmntId, OraclePersistence inPersistence)
		{
			// Stays null only if an exception is thrown, and in that case the exception propagates
			// instead of a return.
			EntityList<PreContactDetails> tempList = null;
			inPersistence.OpenConnection();
			try
			{
				// Matches PreContactDetails rows whose PREASSESSMENT_FK equals the temporary
				// assessment's Guid bytes. The untyped search result is cast to the generic list,
				// so a cast failure is wrapped below like any other error.
				tempList = (EntityList<PreContactDetails>)inPersistence.Search("PREASSESSMENT_FK=:AsmntObid",
																			   null,
																			   typeof(PreContactDetails),
																			   new string[]{"AsmntObid"},
																			   new object[]{temAsmntId.ToByteArray()},
																			   0);
			}
			catch (Exception ex)
			{
				// Wraps search or cast failures.
				throw new DocumentCommandsException(ex);
			}
			finally
			{
				// The connection is closed before the list is returned, so the list is used after
				// the connection has been released.
				inPersistence.CloseConnection();
			}
			// Returns the list from the search, whatever its length.
			return tempList;
		}

		/// <summary>
		/// To Execute HISTORY CHECK SEARCH
		/// </summary>
		/// <param name="inPersistence">OraclePersistence object</param>
		/// <param name="inWorkProviderId">Work Provider Id</param>
		/// <param name="inAssessmentNumber">Assessment Number</param>
		/// <param name="inClaimReferenceNumber">Claim Reference Number</param>
		/// <param name="inRegistration">Registration</param>
		/// <param name="inVIN">VIN</param>
		/// <param name="inVIN2">VIN2</param>
		/// <param name="inWAN">WAN</param>
		public static DataTable ExecuteHistoryCheckSearch(OraclePersistence inPersistence,
														  Guid inWorkProviderId,
														  string inAssessmentNumber,
														  string inClaimReferenceNumber,
														  string inRegistration,
														  string inVIN,
														  string inVIN2,
														  string inWAN)
		{
			// The table is created up front, so a search with no hits returns an empty table
			// rather than null.
			DataTable dtHistorySearchResult = new DataTable();
			inPersistence.OpenConnection();
			try
			{
				OracleCommand oraCmd = new OracleCommand("CHKHISTORY_UTILITIES.HistoricalDataLookUp", inPersistence.OpenConnection().OracleConnection);
				oraCmd.CommandType = CommandType.StoredProcedure;
                // CommandTimeout is in seconds, so this allows the lookup up to one hour.
                oraCmd.CommandTimeout = 3600;

				OracleParameter oracleParam = oraCmd.Parameters.Add(new OracleParameter("inWorkProviderId", OracleDbType.Raw));
				// The work provider id is always sent; the criteria below are optional.
				oracleParam.Value = inWorkProviderId.ToByteArray();

				oracleParam = oraCmd.Parameters.Add(new OracleParameter("inAssessmentNumber", OracleDbType.Varchar2));
				// An empty or null criterion is sent as a database null, so for example an empty
				// registration reaches the procedure as NULL rather than as an empty string.
				oracleParam.Value = string.IsNullOrEmpty(inAssessmentNumber) ? null : inAssessmentNumber;

				oracleParam = oraCmd.Parameters.Add(new OracleParameter("inClaimReferenceNumber", OracleDbType.Varchar2));
				oracleParam.Value = string.IsNullOrEmpty(inClaimReferenceNumber) ? null : inClaimReferenceNumber;

				oracleParam = oraCmd.Parameters.Add(new OracleParameter("inRegistration", OracleDbType.Varchar2));
				oracleParam.Value = string.IsNullOrEmpty(inRegistration) ? null : inRegistration;

				oracleParam = oraCmd.Parameters.Add(new OracleParameter("inVIN", OracleDbType.Varchar2));
				oracleParam.Value = string.IsNullOrEmpty(inVIN) ? null : inVIN;

				oracleParam = oraCmd.Parameters.Add(new OracleParameter("inVIN2", OracleDbType.Varchar2));
				oracleParam.Value = string.IsNullOrEmpty(inVIN2) ? null : inVIN2;

				oracleParam = oraCmd.Parameters.Add(new OracleParameter("inWAN", OracleDbType.Varchar2));
				oracleParam.Value = string.IsNullOrEmpty(inWAN) ? null : inWAN;

				// This overload of Add takes the name and type directly; the cursor is the only
				// result of the call.
				oracleParam = oraCmd.Parameters.Add("outSearchResult", OracleDbType.RefCursor);
				oracleParam.Direction = ParameterDirection.Output;

				// The adapter runs the command itself, so there is no separate ExecuteNonQuery
				// call. Fill loads the rows from the ref cursor output into the table.
				OracleDataAdapter oraDA = new OracleDataAdapter(oraCmd);
				oraDA.Fill(dtHistorySearchResult);
			}
			catch (Exception ex)
			{
				// Wraps timeouts and provider errors in DocumentCommandsException.
				throw new DocumentCommandsException(ex);
			}
			finally
			{
				// Closes the connection once the table has been filled or the call has failed.
				inPersistence.CloseConnection();
			}
			// Returns the filled table; with no matches it has no rows.
			return dtHistorySearchResult;
		}
		#endregion
	}
}
