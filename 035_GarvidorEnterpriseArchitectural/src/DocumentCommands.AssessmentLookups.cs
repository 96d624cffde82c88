/*
 * Static lookups for locks, branch and image numbers, assessments, snapshots, repairer sites and
 * work providers, each opening a connection through the supplied OraclePersistence and closing it
 * in a finally block. Two styles are mixed: many methods call a DOCUMENTCOMMANDS stored procedure,
 * passing GUIDs as 16-byte RAW values and reading output parameters or a ref cursor, while the
 * rest load entities through the persistence Search, Find or ExecuteQuery methods. Some methods
 * chain others, such as GetSnapshotIdForAssessment resolving an assessment OBID before asking for
 * its latest snapshot. Any failure, including a DocumentCommandsException raised inside a method,
 * reaches the caller wrapped in a new DocumentCommandsException.
 */
using System;
using System.Data;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using Garvidor.Common;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Architectural
{
	public partial class DocumentCommands
	{
		/// <summary>
		/// Reads the lock holder, lock time and locking business role for one document in a single
		/// procedure call. A null lock holder comes back as Guid.Empty, a null timestamp as
		/// DateTime.MinValue, and outAeeBusRole stays null unless the procedure returns a role key,
		/// which is then loaded as a full AeeBusRole through inPersistence.Find.
		/// </summary>
		public static void GetLockDetails(System.Guid inOBID, out System.Guid outUserLockId,out DateTime outLockTime,out AeeBusRole outAeeBusRole, OraclePersistence inPersistence)
		{
			OracleCommand myCommand= new OracleCommand("DOCUMENTCOMMANDS.GETLOCKDETAILS", inPersistence.OpenConnection().OracleConnection);
			// Set before the try because the role is only assigned later when a non-empty role key
			// is returned.
			outAeeBusRole= null;
            try
			{
				myCommand.CommandType = CommandType.StoredProcedure;
				// ODP.NET binds parameters by position unless BindByName is set, so the order of
				// these Add calls has to match the procedure's parameter list.
				OracleParameter parIdParameter = myCommand.Parameters.Add(new OracleParameter("INOBID", OracleDbType.Raw));
				parIdParameter.Value = inOBID.ToByteArray();
				OracleParameter userLockIdParameter = myCommand.Parameters.Add(new OracleParameter("OUTUSERLOCKID", OracleDbType.Raw));
				userLockIdParameter.Direction = ParameterDirection.Output;
				// 16 bytes is the length of a GUID, so the RAW output buffer exactly fits one key
				// for new Guid(byte[]).
				userLockIdParameter.Size=16;
				OracleParameter aeeBusRoleParameter = myCommand.Parameters.Add(new OracleParameter("OUTAEEBUSROLE_FK", OracleDbType.Raw));
				aeeBusRoleParameter.Direction = ParameterDirection.Output;
				aeeBusRoleParameter.Size=16;
				OracleParameter aeeBusRoleDescParameter = myCommand.Parameters.Add(new OracleParameter("OUTAEEBUSROLEDESCRIPTION", OracleDbType.Varchar2));
				aeeBusRoleDescParameter.Direction = ParameterDirection.Output;
				// Output VARCHAR2 parameters need an explicit buffer size; 8000 sets the longest
				// string the provider will accept back.
				aeeBusRoleDescParameter.Size=8000;
				OracleParameter lockTimestampParameter = myCommand.Parameters.Add(new OracleParameter("OUTLOCKTIMESTAMP", OracleDbType.Varchar2));
				lockTimestampParameter.Direction = ParameterDirection.Output;
				lockTimestampParameter.Size=8000;
                OracleParameter nCodeParameter = myCommand.Parameters.Add(new OracleParameter("OUTAEEBUSROLETYPE", OracleDbType.Int32));
                nCodeParameter.Size = 22;
                nCodeParameter.Direction = ParameterDirection.Output;
                myCommand.ExecuteNonQuery();
				// The OracleBinary null check turns a missing lock into Guid.Empty instead of
				// passing a null byte array to the Guid constructor.
				outUserLockId=outUserLockId = ((OracleBinary) userLockIdParameter.Value).IsNull? System.Guid.Empty: new Guid(((OracleBinary) userLockIdParameter.Value).Value);
				Guid aeeBusRoleId = ((OracleBinary) aeeBusRoleParameter.Value).IsNull? System.Guid.Empty: new Guid(((OracleBinary) aeeBusRoleParameter.Value).Value);
				// The timestamp arrives as text and is parsed by
				// DataConversions.OracleTimestampStringToDateTime; a database null yields
				// DateTime.MinValue.
				if (!((OracleString) lockTimestampParameter.Value).IsNull)
					outLockTime = DataConversions.OracleTimestampStringToDateTime(lockTimestampParameter.Value.ToString());
				else
					outLockTime = DateTime.MinValue;
				// The Find call runs while the command's connection is still open, before the
				// finally block closes it.
				if (aeeBusRoleId != System.Guid.Empty)
					outAeeBusRole = inPersistence.Find(new OID(aeeBusRoleId), typeof(AeeBusRole)) as AeeBusRole;
			}
			catch (Exception x)
			{
				throw new DocumentCommandsException(x);
			}
			finally
			{
				myCommand.Dispose();
				inPersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Returns the lock id held on a document, or Guid.Empty when the procedure reports none.
		/// </summary>
		public static System.Guid GetLockIdForDocumentId(System.Guid inOBID, OraclePersistence inPersistence)
		{
			System.Guid lockId = System.Guid.Empty;
			OracleCommand myCommand = new OracleCommand("DOCUMENTCOMMANDS.GETLOCKIDFOROBID", inPersistence.OpenConnection().OracleConnection);
			try
			{
				myCommand.CommandType = CommandType.StoredProcedure;
				OracleParameter parIdParameter = myCommand.Parameters.Add(new OracleParameter("INOBID", OracleDbType.Raw));
				parIdParameter.Value = inOBID.ToByteArray();
				OracleParameter revNumberParameter = myCommand.Parameters.Add(new OracleParameter("OUTLOCKID", OracleDbType.Raw));
				revNumberParameter.Direction = ParameterDirection.Output;
				revNumberParameter.Size=16;
				myCommand.ExecuteNonQuery();
				// The output parameter's variable name speaks of a revision number, but it is the
				// OUTLOCKID value that is turned into the returned Guid here.
				lockId = ((OracleBinary) revNumberParameter.Value).IsNull? System.Guid.Empty: new Guid(((OracleBinary) revNumberParameter.Value).Value);
			}
			catch (Exception x)
			{
				throw new DocumentCommandsException(x);
			}
			finally
			{
				myCommand.Dispose();
				inPersistence.CloseConnection();
			}
			return lockId;
		}

		/// <summary>
		/// Asks the procedure for the next branch id of a document and returns it as an int.
		/// </summary>
		public static int GetNextBranchId(System.Guid inOBID, OraclePersistence inPersistence)
		{
			int inx = 0;
			OracleCommand myCommand = new OracleCommand("DOCUMENTCOMMANDS.GETNEXTBRANCHID", inPersistence.OpenConnection().OracleConnection);
			try
			{
				myCommand.CommandType = CommandType.StoredProcedure;
				OracleParameter parIdParameter = myCommand.Parameters.Add(new OracleParameter("INOBID", OracleDbType.Raw));
				parIdParameter.Value = inOBID.ToByteArray();
				OracleParameter hiBranchIdParameter = myCommand.Parameters.Add(new OracleParameter("OUTBRANCHID", OracleDbType.Int32));
				hiBranchIdParameter.Size = 22;
				hiBranchIdParameter.Direction = ParameterDirection.Output;
				myCommand.ExecuteNonQuery();
				// The provider value is converted through its text form; text outside the Int32
				// range makes Convert.ToInt32 throw OverflowException, which the catch wraps.
				inx = Convert.ToInt32( hiBranchIdParameter.Value.ToString());
			}
			catch (Exception x)
			{
				throw new DocumentCommandsException(x);
			}
			finally
			{
				myCommand.Dispose();
				inPersistence.CloseConnection();
			}
			return inx;
		}

		/// <summary>
		/// The command is created inside the try, so a failure in OpenConnection is also wrapped;
		/// the null check in finally covers that case.
		/// </summary>
		public static int GetNextImageSequenceNumber(System.Guid inAssessmentOBID, OraclePersistence inPersistence)
		{
			int inx = 0;
			OracleCommand myCommand = null;
			try
			{
				myCommand= new OracleCommand("DOCUMENTCOMMANDS.GETNEXTIMAGESEQUENCENUMBER", inPersistence.OpenConnection().OracleConnection);
				myCommand.CommandType = CommandType.StoredProcedure;
				OracleParameter parIdParameter = myCommand.Parameters.Add(new OracleParameter("INASSESSMENTID", OracleDbType.Raw));
				parIdParameter.Value = inAssessmentOBID.ToByteArray();
				// The output is declared as Int64 although the method returns an int; a result
				// above Int32.MaxValue, for example 2147483648, fails in Convert.ToInt32 and is
				// reported as a DocumentCommandsException.
				OracleParameter hiBranchIdParameter = myCommand.Parameters.Add(new OracleParameter("OUTRESULT", OracleDbType.Int64));
				hiBranchIdParameter.Size = 22;
				hiBranchIdParameter.Direction = ParameterDirection.Output;
				myCommand.ExecuteNonQuery();
				inx = Convert.ToInt32( hiBranchIdParameter.Value.ToString());

			}
			catch (Exception x)
			{
				throw new DocumentCommandsException(x);
			}
			finally
			{
				if (myCommand != null) myCommand.Dispose();
				inPersistence.CloseConnection();
			}
			return inx;
		}

		/// <summary>
		/// Looks up an archived assessment by its number and originator and returns the archive
		/// record's own OBID. No match returns Guid.Empty; more than one match is treated as an
		/// error.
		/// </summary>
		public static System.Guid GetOBIDForArchivedAssessment(string inAssessmentNumber, string inOriginator, OraclePersistence inPersistence)
		{
			System.Guid outOBID = System.Guid.Empty;
			inPersistence.OpenConnection();
			try
			{
				// Named bind variables in the filter are paired by index with the name and value
				// arrays that follow, so AssessmentNumber takes inAssessmentNumber and Originator
				// takes inOriginator.
				EntityList entityList = inPersistence.Search("AssessmentNumber = :AssessmentNumber and Originator = :Originator",null,typeof(AssessmentArchive),new string[]{"AssessmentNumber","Originator"},new object[]{inAssessmentNumber,inOriginator},0);
				// The exception thrown here is caught by the method's own catch and rethrown
				// wrapped in a second DocumentCommandsException.
				if (entityList.Count>1)
					throw new DocumentCommandsException(string.Format("Assessment {0} / {1} has > 1 archive summary record!",inAssessmentNumber,inOriginator));
				if (entityList.Count==1)
				{
					AssessmentArchive assessmentArchive = entityList[0] as AssessmentArchive;
					outOBID = assessmentArchive.OBID;
				}
			}
			catch (Exception x)
			{
				throw new DocumentCommandsException(x);
			}
			finally
			{
				inPersistence.CloseConnection();
			}
			return outOBID;
		}

		/// <summary>
		/// Same lookup against AssessmentSummary, but the result is the OBID of the Assessment the
		/// summary is associated with, not the summary's own OBID.
		/// </summary>
		public static System.Guid GetOBIDForAssessment(string inAssessmentNumber, string inOriginator, OraclePersistence inPersistence)
		{
			System.Guid outOBID = System.Guid.Empty;
			inPersistence.OpenConnection();
			try
			{
				EntityList entityList = inPersistence.Search("AssessmentNumber = :AssessmentNumber and Originator = :Originator",null,typeof(AssessmentSummary),new string[]{"AssessmentNumber","Originator"},new object[]{inAssessmentNumber,inOriginator},0);
				if (entityList.Count>1)
					throw new DocumentCommandsException(string.Format("Assessment {0} / {1} has > 1 assessment summary record!",inAssessmentNumber,inOriginator));
				if (entityList.Count==1)
				{
					AssessmentSummary assessmentSummary = entityList[0] as AssessmentSummary;
					// Reads the key through the Assessment association without loading the
					// assessment itself.
					outOBID = assessmentSummary.Associated["Assessment"].AssociationKey.OBID;
				}
			}
			catch (Exception x)
			{
				throw new DocumentCommandsException(x);
			}
			finally
			{
				inPersistence.CloseConnection();
			}
			return outOBID;
		}

		/// <summary>
		/// Finds an assessment by number and work provider code through a query joined to
		/// WorkProvider. Returns Guid.Empty when nothing matches or when the loaded provider code
		/// does not equal the given code after trimming.
		/// </summary>
		public static System.Guid GetOBIDForAssessment(string inAssessmentNumber, string inOriginator, string workprovider, OraclePersistence inPersistence)
		{
			System.Guid outOBID = System.Guid.Empty;
			inPersistence.OpenConnection();
			try
			{
					// R.CODE refers to the alias R assigned to the WorkProvider association on the
					// next line, so the filter and the association have to use the same alias.
					EntityQuery inQuery = new EntityQuery(typeof(Assessment),"AssessmentNumber = :AssessmentNumber AND R.CODE = :WorkProviderCode",new string[]{"AssessmentNumber","WorkProviderCode"},new object[]{inAssessmentNumber,workprovider});
				    // Adds the join from Assessment through its WorkProvider member so the filter
				    // can test the provider code.
				    inQuery.AddAssociation(new QueryAssociation(typeof(Assessment), null, "WorkProvider", typeof(WorkProvider), "R"));

				    EntityList<Assessment> entityList = (EntityList<Assessment>) inPersistence.ExecuteQuery(inQuery);

				// More than one matching assessment is rejected; the catch below wraps this
				// exception again.
				if (entityList.Count>1)
					throw new DocumentCommandsException(string.Format("Assessment {0} / {1} has > 1 assessment summary record!",inAssessmentNumber,inOriginator));
				if (entityList.Count==1)
				{
					foreach (Assessment assessment in entityList)
					{
						// Compares both codes as trimmed text, so an int code 42 matches a
						// workprovider string of " 42 ".
						if (assessment.WorkProvider.Code.ToString().Trim() == workprovider.Trim())
						{
							outOBID = assessment.OBID;
						}
					}
				}
			}
			catch (Exception x)
			{
				throw new DocumentCommandsException(x);
			}
			finally
			{
				inPersistence.CloseConnection();
			}
			return outOBID;
		}

		/// <summary>
		/// Resolves an assessment OBID from a claim reference, another reference and an originator
		/// via a stored procedure, returning Guid.Empty when the procedure yields null.
		/// </summary>
		public static System.Guid GetAssessmentOBIDForClaimRefNumber(string inClaimRefNumber,string inOtherRefNumber, string inOriginator, OraclePersistence inPersistence)
		{
			System.Guid outAssessmentOBID = System.Guid.Empty;
			OracleCommand myCommand = null;
			try
			{
				myCommand = new OracleCommand("DOCUMENTCOMMANDS.GetAssOBIDForClaimRefNumber", inPersistence.OpenConnection().OracleConnection);
				myCommand.CommandType = CommandType.StoredProcedure;
				// The Size values 30, 20 and 8 set the VARCHAR2 lengths sent for the three inputs.
				OracleParameter param1 = myCommand.Parameters.Add(new OracleParameter("inClaimRefNumber", OracleDbType.Varchar2));
				param1.Size=30;
				param1.Value=inClaimRefNumber;
				OracleParameter param2 = myCommand.Parameters.Add(new OracleParameter("inOtherRefNumber", OracleDbType.Varchar2));
				param2.Size=20;
				param2.Value=inOtherRefNumber;
				OracleParameter param3 = myCommand.Parameters.Add(new OracleParameter("inOriginator",OracleDbType.Varchar2));
				param3.Size=8;
				param3.Value=inOriginator;
				OracleParameter param4 = myCommand.Parameters.Add(new OracleParameter("outOBID", OracleDbType.Raw));
				param4.Direction = ParameterDirection.Output;
				param4.Size=16;
				myCommand.ExecuteNonQuery();
				// A null RAW output means no assessment was found and becomes Guid.Empty.
				outAssessmentOBID =  ((OracleBinary) param4.Value).IsNull? System.Guid.Empty: new Guid(((OracleBinary) param4.Value).Value);
			}
			catch (Exception x)
			{
				throw new DocumentCommandsException(x);
			}
			finally
			{
				if (myCommand != null) myCommand.Dispose();
				inPersistence.CloseConnection();
			}
			return outAssessmentOBID;
		}

		/// <summary>
		/// Maps a snapshot id to its assessment OBID through the snapshot summary procedure; null
		/// output becomes Guid.Empty.
		/// </summary>
		public static System.Guid GetOBIDForAssessment(System.Guid snapshotID, OraclePersistence inPersistence)
		{
			System.Guid outOBID = System.Guid.Empty;
			OracleCommand myCommand = null;
			try
			{
				myCommand = new OracleCommand("DOCUMENTCOMMANDS.GetOBIDfromSnapshotSummary", inPersistence.OpenConnection().OracleConnection);
				myCommand.CommandType = CommandType.StoredProcedure;
				OracleParameter param1 = myCommand.Parameters.Add(new OracleParameter("inSnapshotID", OracleDbType.Raw));
				param1.Value=snapshotID.ToByteArray();
				OracleParameter param2 = myCommand.Parameters.Add(new OracleParameter("outOBID", OracleDbType.Raw));
				param2.Direction = ParameterDirection.Output;
				param2.Size=16;
				myCommand.ExecuteNonQuery();
				outOBID =  ((OracleBinary) param2.Value).IsNull? System.Guid.Empty: new Guid(((OracleBinary) param2.Value).Value);
			}
			catch (Exception x)
			{
				throw new DocumentCommandsException(x);
			}
			finally
			{
				if (myCommand != null) myCommand.Dispose();
				inPersistence.CloseConnection();
			}
			return outOBID;
		}

		/// <summary>
		/// Returns the site id linked to a repairer, or Guid.Empty when the procedure yields null.
		/// </summary>
		public static System.Guid GetSiteIDForRepairer(System.Guid repairerID, OraclePersistence inPersistence)
		{
			System.Guid outSiteID = System.Guid.Empty;
			OracleCommand myCommand = null;
			try
			{
				myCommand = new OracleCommand("DOCUMENTCOMMANDS.GetSiteIDForRepairer", inPersistence.OpenConnection().OracleConnection);
				myCommand.CommandType = CommandType.StoredProcedure;
				OracleParameter param1 = myCommand.Parameters.Add(new OracleParameter("inRepairerID", OracleDbType.Raw));
				param1.Value=repairerID.ToByteArray();
				OracleParameter param2 = myCommand.Parameters.Add(new OracleParameter("outSiteID", OracleDbType.Raw));
				param2.Direction = ParameterDirection.Output;
				param2.Size=16;
				myCommand.ExecuteNonQuery();
				outSiteID =  ((OracleBinary) param2.Value).IsNull? System.Guid.Empty: new Guid(((OracleBinary) param2.Value).Value);
			}
			catch (Exception x)
			{
				throw new DocumentCommandsException(x);
			}
			finally
			{
				if (myCommand != null) myCommand.Dispose();
				inPersistence.CloseConnection();
			}
			return outSiteID;
		}

		/// <summary>
		/// Finds the site id for a repairer, then loads the MasterList_SiteId entity with that OBID
		/// together with the extra Address and Contact names passed to Search. No matching entity
		/// is an error rather than a null result.
		/// </summary>
		public static MasterList_SiteId GetSiteIdContactDetails(Guid repairerID, OraclePersistence inPersistence)
		{
			inPersistence.OpenConnection();
			MasterList_SiteId outMasterList_SiteId = null;
			try
			{
				// GetSiteIDForRepairer opens and closes the connection itself, nested inside this
				// method's own OpenConnection and CloseConnection pair.
				Guid siteID = GetSiteIDForRepairer(repairerID, inPersistence);
				//get MasterList_SiteID object
                //kludge - have to search for OBID not SiteID since it doens't exist in DB
				EntityList entityList = inPersistence.Search(("MasterList_SiteId.OBID = :MasterSiteId"), null, typeof(MasterList_SiteId), new string[] { "Address", "Contact" }, new string[] { "MasterSiteId" }, new object[] { siteID.ToByteArray() }, 0);

				// When several entities match, only the first is used.
				if (entityList != null && entityList.Count > 0)
				{
					outMasterList_SiteId = entityList[0] as MasterList_SiteId;
				}
				else
				{
					// A Guid.Empty site id from the repairer lookup reaches this branch if no
					// entity has that OBID, and the message shows the id that was tried.
					throw new DocumentCommandsException(string.Format("Error looking up siteID details: OBID {0} does not exist",siteID.ToString()));
				}
			}
			catch (Exception x)
			{
				throw new DocumentCommandsException(x);
			}
			finally
			{
				inPersistence.CloseConnection();
			}
			return outMasterList_SiteId;
		}

		/// <summary>
		/// Returns true when at least one AssessmentSummary has the given value in its BOIReference
		/// column; any count above zero counts as existing.
		/// </summary>
		public static bool CheckWorkproviderReferenceNumberExists(string inWorkproviderReferenceNumber, OraclePersistence inPersistence)
		{
			bool refNoExists = false;
			inPersistence.OpenConnection();
			try
			{
				// The bind variable is named WorkproviderReference, while the column it is
				// compared with is BOIReference.
				EntityList entityList = inPersistence.Search("BOIReference = :WorkproviderReference",null,typeof(AssessmentSummary),new string[]{"WorkproviderReference"},new object[]{inWorkproviderReferenceNumber},0);
				if (entityList.Count>0)
					refNoExists = true;
			}
			catch (Exception x)
			{
				throw new DocumentCommandsException(x);
			}
			finally
			{
				inPersistence.CloseConnection();
			}
			return refNoExists;
		}

		/// <summary>
		/// Reads the database server's current date from a procedure, so callers get the server
		/// clock rather than the local one.
		/// </summary>
		public static DateTime GetServerDate(OraclePersistence inPersistence)
		{
			DateTime outDate = DateTime.MinValue;
			OracleCommand myCommand = new OracleCommand("DOCUMENTCOMMANDS.GETSERVERDATE", inPersistence.OpenConnection().OracleConnection);
			try
			{
				myCommand.CommandType = CommandType.StoredProcedure;				
				OracleParameter myParameter = myCommand.Parameters.Add(new OracleParameter("OUTSERVERDATE", OracleDbType.Date));
				myParameter.Direction = ParameterDirection.Output;
				myCommand.ExecuteNonQuery();
				// OracleDate.Value converts the Oracle date to a .NET DateTime.
				outDate = ((OracleDate) myParameter.Value).Value ;
			}
			catch (Exception x)
			{
				throw new DocumentCommandsException(x);
			}
			finally
			{
				myCommand.Dispose();
				inPersistence.CloseConnection();
			}
			return outDate;

		}

		/// <summary>
		/// Runs a procedure returning a ref cursor of events for one snapshot and copies every row
		/// into a new DataTable. A cursor with no rows gives a table with zero rows rather than
		/// null.
		/// </summary>
		public static System.Data.DataTable GetAssessmentEvents(System.Guid inSnapshotID, OraclePersistence inPersistence)
		{
			DataTable  dtBook = new DataTable ();
			// The connection is opened here and again in the command constructor; one
			// CloseConnection in finally follows.
			inPersistence.OpenConnection();
			OracleCommand myCommand = null;
			try
			{
				myCommand= new OracleCommand("DOCUMENTCOMMANDS.GETASSESSMENTEVENTS", inPersistence.OpenConnection().OracleConnection);				
				myCommand.CommandType = CommandType.StoredProcedure;			
				OracleParameter myParameter = myCommand.Parameters.Add(new OracleParameter("inSnapshotId", OracleDbType.Raw));
				myParameter.Value=inSnapshotID.ToByteArray();
				// The ref cursor output parameter is what the data adapter reads rows from when it
				// executes the command.
				OracleParameter result_cursor = myCommand.Parameters.Add("result_cursor", OracleDbType.RefCursor);				
				result_cursor.Direction = ParameterDirection.Output;
				OracleDataAdapter dataAdapter = new OracleDataAdapter(myCommand);
				// Fill executes the command itself; no separate ExecuteNonQuery is needed.
				dataAdapter.Fill(dtBook);
			}
			catch (Exception x)
			{
				throw new DocumentCommandsException(x);
			}
			finally
			{
				if (myCommand != null) myCommand.Dispose();
				inPersistence.CloseConnection();
			}
			return dtBook;
		}

		/// <summary>
		/// Same ref cursor pattern as GetAssessmentEvents, filling a DataTable with the added parts
		/// for one snapshot.
		/// </summary>
		public static System.Data.DataTable GetAddedParts(System.Guid inSnapshotID, OraclePersistence inPersistence)
		{
			DataTable  dtBook = new DataTable ();
			inPersistence.OpenConnection();
			OracleCommand myCommand = null;
			try
			{
				myCommand = new OracleCommand("DOCUMENTCOMMANDS.GETADDEDPARTS", inPersistence.OpenConnection().OracleConnection);				
				myCommand.CommandType = CommandType.StoredProcedure;			
				OracleParameter myParameter = myCommand.Parameters.Add(new OracleParameter("inSnapshotId", OracleDbType.Raw));
				myParameter.Value=inSnapshotID.ToByteArray();
				OracleParameter result_cursor = myCommand.Parameters.Add("result_cursor", OracleDbType.RefCursor);				
				result_cursor.Direction = ParameterDirection.Output;
				OracleDataAdapter dataAdapter = new OracleDataAdapter(myCommand);
				dataAdapter.Fill(dtBook);
			}
			catch (Exception x)
			{
				throw new DocumentCommandsException(x);
			}
			finally
			{
				if (myCommand != null) myCommand.Dispose();
				inPersistence.CloseConnection();
			}
			return dtBook;
		}

		/// <summary>
		/// Same ref cursor pattern, filling a DataTable from the authorised snapshots procedure for
		/// the given snapshot id.
		/// </summary>
		public static System.Data.DataTable GetAuthedSnapShots(Guid inSnapshotID, OraclePersistence inPersistence)
		{
			DataTable  dtBook = new DataTable ();
			inPersistence.OpenConnection();
			OracleCommand myCommand = null;
			try
			{
				myCommand = new OracleCommand("DOCUMENTCOMMANDS.GETAUTHSNAPSHOTS", inPersistence.OpenConnection().OracleConnection);				
				myCommand.CommandType = CommandType.StoredProcedure;			
				OracleParameter myParameter = myCommand.Parameters.Add(new OracleParameter("inSnapshotId", OracleDbType.Raw));
				myParameter.Value=inSnapshotID.ToByteArray();
				OracleParameter result_cursor = myCommand.Parameters.Add("result_cursor", OracleDbType.RefCursor);				
				result_cursor.Direction = ParameterDirection.Output;
				OracleDataAdapter dataAdapter = new OracleDataAdapter(myCommand);
				dataAdapter.Fill(dtBook);
			}
			catch (Exception x)
			{
				throw new DocumentCommandsException(x);
			}
			finally
			{
				if (myCommand != null) myCommand.Dispose();
				inPersistence.CloseConnection();
			}
			return dtBook;
		}

		/// <summary>
		/// Resolves the assessment OBID from its number and originator, then passes it to
		/// GetLatestSnapshotIdForOBID. Both inner calls open and close the connection themselves,
		/// nested in this method's own pair.
		/// </summary>
		public static System.Guid GetSnapshotIdForAssessment(string inAssessmentNumber, string inOriginator, OraclePersistence inPersistence)
		{
			System.Guid result = System.Guid.Empty;
			inPersistence.OpenConnection();
			try
			{
				// If no summary matches, this is Guid.Empty and that value is still passed to
				// GetLatestSnapshotIdForOBID.
				System.Guid outOBID = GetOBIDForAssessment(inAssessmentNumber, inOriginator, inPersistence);		
				result = GetLatestSnapshotIdForOBID(outOBID, inPersistence);
			}
			catch (Exception x)
			{
				throw new DocumentCommandsException(x);
			}
			finally
			{
				inPersistence.CloseConnection();
			}
			return result;
		}

		/// <summary>
		/// Returns the parked status code of a snapshot as an int, converted through its text form
		/// like GetNextBranchId.
		/// </summary>
		public static int GetSnapshotParkedStatus(System.Guid inSnapshotId, OraclePersistence inPersistence)
		{
			int inx = 0;
			OracleCommand myCommand = new OracleCommand("DOCUMENTCOMMANDS.GETSNAPSHOTPARKEDSTATUS", inPersistence.OpenConnection().OracleConnection);
			try
			{
				myCommand.CommandType = CommandType.StoredProcedure;
				OracleParameter parIdParameter = myCommand.Parameters.Add(new OracleParameter("INSNAPSHOTID", OracleDbType.Raw));
				parIdParameter.Value = inSnapshotId.ToByteArray();
				OracleParameter hiBranchIdParameter = myCommand.Parameters.Add(new OracleParameter("OUTPARKEDSTATUS", OracleDbType.Int32));
				hiBranchIdParameter.Size = 22;
				hiBranchIdParameter.Direction = ParameterDirection.Output;
				myCommand.ExecuteNonQuery();
				inx = Convert.ToInt32( hiBranchIdParameter.Value.ToString());
			}			
			catch (Exception x)
			{
				throw new DocumentCommandsException(x);
			}
			finally
			{
				myCommand.Dispose();
				inPersistence.CloseConnection();
			}
			return inx;
		}

		/// <summary>
		/// Reads one named attribute from the unparked snapshot summary of a document. No unparked
		/// summary is an error; when several match, the first returned is used.
		/// </summary>
		public static object GetSnapshotSummaryAttributeValue(Guid inOBID, string inAttributeName, OraclePersistence inPersistence)
		{
			object result = null;
			inPersistence.OpenConnection();
			try
			{
				// nvl(Parked,0) = 0 treats a null Parked value as 0, so rows never marked parked
				// count as unparked.
				EntityList entityList = inPersistence.Search("DocumentId = :DocumentId and nvl(Parked,0) = 0",null,typeof(SnapshotAssessmentSummary),null,new string[]{"DocumentId"},new object[]{inOBID.ToByteArray()},0);
				if (entityList==null || entityList.Count < 1)
					throw new DocumentCommandsException("DocumentId not found: " + inOBID.ToString());
				SnapshotAssessmentSummary sas = (SnapshotAssessmentSummary) entityList[0];
				// The attribute is looked up by name at run time, so inAttributeName must match an
				// attribute of SnapshotAssessmentSummary.
				result = sas.Attributes[inAttributeName].Value;
			}
			catch (Exception x)
			{
				throw new DocumentCommandsException(x);
			}
			finally
			{
				inPersistence.CloseConnection();
			}
			return result;
		}

		/// <summary>
		/// Loads a WorkProvider by OBID and returns its Code, or 0 when Find returns nothing of
		/// that type.
		/// </summary>
		public static int GetWorkProviderCode(System.Guid inOBID, OraclePersistence inPersistence)
		{
			int result = 0;
			inPersistence.OpenConnection();
			try
			{
				WorkProvider workProvider = inPersistence.Find(new OID(inOBID), typeof(WorkProvider)) as WorkProvider;
				if (workProvider!=null) result = workProvider.Code;
			}
			catch (Exception x)
			{
				throw new DocumentCommandsException(x);
			}
			finally
			{
				inPersistence.CloseConnection();
			}
			return result;
		}

		/// <summary>
		/// Searches work providers by code and returns the first match; no match throws, and the
		/// catch wraps that exception again.
		/// </summary>
		public static WorkProvider GetWorkProviderFromCode(int WPCode, OraclePersistence inPersistence)
		{
			inPersistence.OpenConnection();
			WorkProvider outWorkProvider = null;
			try
			{
				EntityList entityList = inPersistence.Search("Code=:WPCode", null, typeof(WorkProvider), new string[]{"WPCode"}, new object[]{WPCode}, 0);

				if (entityList != null && entityList.Count > 0)
				{
					outWorkProvider= entityList[0] as WorkProvider;
				}
				else
				{
					// The message includes the code that was searched for.
					throw new DocumentCommandsException(string.Format("Error looking up work provider: Code {0} does not exist",WPCode.ToString()));
				}
			}
			catch (Exception x)
			{
				throw new DocumentCommandsException(x);
			}
			finally
			{
				inPersistence.CloseConnection();
			}
			return outWorkProvider;
		}

		/// <summary>
		/// Follows the user's Company association to its OBID, finds the AeeBusRole_WorkProvider
		/// link rows whose AeeBusRole_FK equals it, and returns the WorkProvider of the first link.
		/// No link is an error.
		/// </summary>
		public static WorkProvider GetWorkProviderFromUser(AeeBusRole user, OraclePersistence inPersistence)
		{
			inPersistence.OpenConnection();
			AeeBusRole_WorkProvider outAeeBusRole_WorkProvider = null;
			try
			{
				// The company key is read from the association without loading the company; a null
				// user throws here and is wrapped by the catch.
				Guid companyObid = user.Associated["Company"].AssociationKey.OBID;	
				EntityList entityList = inPersistence.Search("AeeBusRole_FK=:companyObid",null,typeof(AeeBusRole_WorkProvider),new string[]{"WorkProvider"},new string[]{"companyObid"},new Object[] {companyObid.ToByteArray()},0);

				if (entityList != null && entityList.Count > 0)
				{
					outAeeBusRole_WorkProvider = entityList[0] as AeeBusRole_WorkProvider;
				}
				else
				{
					throw new DocumentCommandsException(string.Format("Error looking up work provider fro user: OBID {0} does not exist",user.OBID.ToString()));
				}
			}
			catch (Exception x)
			{
				throw new DocumentCommandsException(x);
			}
			finally
			{
				inPersistence.CloseConnection();
			}
			// Read after the finally block, so WorkProvider is taken from the link entity after
			// the connection has been closed.
			return outAeeBusRole_WorkProvider.WorkProvider;
		}
	}
}
