/*
 * Moves send requests, import jobs and batches between the application and Oracle, mostly by
 * building stored procedure calls with ODP.NET parameters and reading back output ids. A send
 * request is either queued by a procedure or saved as a DREP_Send entity group with recipient
 * rows. It is then taken off the queue by GetNextSendRequest, marked in progress by
 * StartSendRequestProcessing and closed by CompleteSendRequestProcessing, in that order. Import
 * jobs and migration batches are DREP_Import_Batch and DREP_Import_Data rows, which the GetNext
 * methods claim by switching their status to InProgress before returning them. Ids cross to the
 * database either as hex text from DataConversions or as raw 16-byte arrays, and each parameter's
 * form must match what its procedure declares. Most methods that take an OraclePersistence close
 * its connection when they finish, while the others open and dispose their own AEPersistence.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using System.Net;
using System.Threading;
using System.IO;
using Garvidor.Enterprise.Database;
using Oracle.DataAccess.Client;
using Garvidor.Architectural.DREPGEntities;
using Garvidor.Common;

namespace Garvidor.Enterprise.Architectural
{
	/// <summary>
	/// Contains methods for the DataRepositoryAgent to perform database actions.
	/// </summary>
	public partial class DataRepository
	{
		// Constants
		public const string PADMIGRATION_DATATYPE = "PadMigration";
		/// <summary>
		/// These strings are written to both AEE_DataType and Hub_DataType when a job is created,
		/// and are then matched against AEE_DATATYPE when jobs are searched for, so creation and
		/// lookup only pair up while the value stays the same in both places.
		/// </summary>
		private const string FTPCOPY_DATATYPE = "FTP_Copy";
		private const string FAKTURAIMPORT_DATATYPE = "FAKTURAIMPORT";
				
		// Send request declarations.
		public static Guid Send_QueueSendRequest(SendTransport TransportType, Guid inParentDataId, string inRequestMachine, 
			string inRequestThreadId, Guid inSessionId, SendDataType inAeeDataType, Guid inDataKey, 
			Guid inSenderAssessmentOBID, string inRecipientString, OraclePersistence inPersistence)
		{
			Guid AddedID = Guid.Empty;
			// The command is disposed by the using block, while the connection is closed in the
			// finally block, so both are released even when the procedure fails.
			using (OracleCommand _cmd = inPersistence.OpenConnection().CreateOracleCommand("AEE_DREP.SEND_ADDDATA"))
			{
				try
				{
					// BindByName is left at its default here, so ODP.NET binds parameters by
					// position and the order of the Parameters.Add calls below must follow the
					// procedure's parameter order; the names are not used for matching.
					_cmd.CommandType = System.Data.CommandType.StoredProcedure;

					OracleParameter inExportType = _cmd.Parameters.Add(new OracleParameter("INEXPORTTYPE", OracleDbType.Double));
					inExportType.Size = 22;
					// The transport enum is cast to its integer value and sent in a Double-typed
					// parameter, so the procedure receives the enum's number, not its name.
					inExportType.Value = (int)TransportType;

					OracleParameter inParentRequestID = _cmd.Parameters.Add(new OracleParameter("INPARENTDATAID", OracleDbType.Varchar2));
					// A missing parent is sent as a database null rather than as the hex text of
					// an all-empty Guid.
					inParentRequestID.Value = (inParentDataId == Guid.Empty) ? null : DataConversions.ConvertGuidToOracleRaw(inParentDataId);

					OracleParameter inRequestMachine2 = _cmd.Parameters.Add(new OracleParameter("INCREATORMACHINE", OracleDbType.Varchar2));
					inRequestMachine2.Value = inRequestMachine;

					OracleParameter inRequestThreadId2 = _cmd.Parameters.Add(new OracleParameter("INCREATORTHREADID", OracleDbType.Varchar2));
					inRequestThreadId2.Value = inRequestThreadId;

					OracleParameter inSessionId2 = _cmd.Parameters.Add(new OracleParameter("INSESSION_FK", OracleDbType.Varchar2));
					inSessionId2.Value = DataConversions.ConvertGuidToOracleRaw(inSessionId);

					OracleParameter inAeeDataType2 = _cmd.Parameters.Add(new OracleParameter("INAEEDATATYPE", OracleDbType.Varchar2));
					// The data type is passed as the enum member's name through ToString, so
					// renaming a member changes the value stored.
					inAeeDataType2.Value = inAeeDataType.ToString();

					OracleParameter inDataKey2 = _cmd.Parameters.Add(new OracleParameter("INDATAKEY", OracleDbType.Varchar2));
					// Only the data key is upper-cased, while the session and sender ids below are
					// sent exactly as DataConversions returns them.
					inDataKey2.Value = DataConversions.ConvertGuidToOracleRaw(inDataKey).ToUpper();

					OracleParameter inSenderAssessmentOBID2 = _cmd.Parameters.Add(new OracleParameter("INSENDERASSESSMENTOBID", OracleDbType.Varchar2));
					inSenderAssessmentOBID2.Value = DataConversions.ConvertGuidToOracleRaw(inSenderAssessmentOBID);

					OracleParameter inRecipientString2 = _cmd.Parameters.Add(new OracleParameter("INRECIPIENTSTRING", OracleDbType.Varchar2));
					inRecipientString2.Value = inRecipientString;

					OracleParameter outDataID = _cmd.Parameters.Add(new OracleParameter("OUTDATAID", OracleDbType.Varchar2));
					outDataID.Direction = System.Data.ParameterDirection.Output;
					// The output is read back as hex text, so its size only needs to cover the
					// procedure's returned string.
					outDataID.Size = 8000;

					_cmd.ExecuteNonQuery();
					// A null output becomes Guid.Empty, so callers see Guid.Empty rather than an
					// exception when no row id comes back.
					AddedID = ((Oracle.DataAccess.Types.INullable)outDataID.Value).IsNull ? Guid.Empty : DataConversions.ConvertOracleRawToGuid(outDataID.Value.ToString());
				}
				catch (Exception err)
				{
					// Every failure, including parameter and conversion errors, reaches the caller
					// as a DataRepositoryException that wraps the original exception.
					throw new DataRepositoryException(err);
				}
				finally
				{
					inPersistence.CloseConnection();
				}
			}

			return AddedID;
		}

		/// <summary>
		/// Queues a send request through EnqueueDataForSend, passing ids as raw bytes rather than
		/// hex text and filling the creator machine from the local host name, and returns the new
		/// request id or Guid.Empty.
		/// </summary>
		public static Guid EnqueueSendRequest(Guid inParentDataId, Guid inSessionId, SendRequestDataType inDataType, Guid inDataKey, string inRecipientString, OraclePersistence inPersistence)
		{
			Guid AddedID = Guid.Empty;
			using (OracleCommand _cmd = inPersistence.OpenConnection().CreateOracleCommand("AEE_DREP_NET.EnqueueDataForSend"))
			{
				try
				{
					_cmd.CommandType = System.Data.CommandType.StoredProcedure;
					// Parameters are bound by name here, so their order does not have to match the
					// procedure.
					_cmd.BindByName = true;

					OracleParameter inParentDataId2 = _cmd.Parameters.Add(new OracleParameter("inParentDataId", OracleDbType.Raw));
					// Guid.ToByteArray produces the 16 bytes that are written to the RAW
					// parameter, and the returned id is rebuilt with new Guid from bytes, so both
					// directions use the same byte layout.
					inParentDataId2.Value = (inParentDataId == Guid.Empty) ? null : inParentDataId.ToByteArray();

					OracleParameter inRequestMachine2 = _cmd.Parameters.Add(new OracleParameter("inCreatorMachine", OracleDbType.Varchar2));
					inRequestMachine2.Value = Dns.GetHostName();

					OracleParameter inSessionId2 = _cmd.Parameters.Add(new OracleParameter("inSessionId", OracleDbType.Raw));
					inSessionId2.Value = inSessionId.ToByteArray();

					OracleParameter inAeeDataType2 = _cmd.Parameters.Add(new OracleParameter("inDataType", OracleDbType.Varchar2));
					inAeeDataType2.Value = inDataType.ToString();

					OracleParameter inDataKey2 = _cmd.Parameters.Add(new OracleParameter("inDataKey", OracleDbType.Varchar2));
					inDataKey2.Value = DataConversions.ConvertGuidToOracleRaw(inDataKey).ToUpper();

					OracleParameter inSenderAssessmentOBID2 = _cmd.Parameters.Add(new OracleParameter("inRecipientString", OracleDbType.Varchar2));
					inSenderAssessmentOBID2.Value = inRecipientString;

					// The RAW output is sized to 16 bytes, which is exactly one Guid.
					OracleParameter outDataID = _cmd.Parameters.Add(new OracleParameter("outSendRequestID", OracleDbType.Raw, 16));
					outDataID.Direction = System.Data.ParameterDirection.Output;

					_cmd.ExecuteNonQuery();
					// The output is read as an OracleBinary and turned back into a Guid from its
					// bytes, and a null result gives Guid.Empty.
					AddedID = ((Oracle.DataAccess.Types.INullable)outDataID.Value).IsNull ? Guid.Empty : new Guid(((Oracle.DataAccess.Types.OracleBinary)outDataID.Value).Value);
				}
				catch (Exception err)
				{
					throw new DataRepositoryException(err);
				}
				finally
				{
					inPersistence.CloseConnection();
				}
			}

			return AddedID;
		}

		/// <summary>
		/// Builds the send request in memory as a DREP_Send with one DREP_Send_Recipients child per
		/// destination, saves the whole group, and queues only top-level requests. The returned id
		/// is known before saving, because it is read from the new entity's OBID.
		/// </summary>
		public static Guid EnqueueSendRequest(string assessmentNumber, string originator, Guid inParentDataId, 
			Guid inSessionId, SendRequestDataType inDataType, Guid inDataKey, EntityList<NetworkDestination> recipients, 
			OraclePersistence inPersistence)
		{
			Guid AddedID = Guid.Empty;

			try
			{
				DREP_Send request = new DREP_Send();
				// The id comes from the entity before it is saved, so this value is returned even
				// though the insert happens later in SaveEntityGroup.
				AddedID = request.OBID;
				// The database clock is used for the request date, and each recipient's Date_Added
				// is copied from it below, so all rows of one request carry the same timestamp.
				request.Requested_Date = inPersistence.DatabaseDateTime;
				request.AssessmentNumber = assessmentNumber;
				request.Originator = originator;
				request.DataType = inDataType.ToString();
				request.DataKey = inDataKey;
				request.Sender_Session_FK = inSessionId;
				request.SendStatus = DREPStatusEnum.New;
				request.Request_Machine = Dns.GetHostName();
				// An empty parent id is stored as the association key as given, and it also
				// decides below whether the request is put on the queue.
				request.Associated["Parent_Request"].AssociationKey.OBID = inParentDataId;
				request.Resubmit_Count = 0;

				// An empty recipients list still saves the request, with no recipient rows.
				foreach (NetworkDestination loc in recipients)
				{
					DREP_Send_Recipients recip = (DREP_Send_Recipients)request.AddAssociated("DREP_Send_Recipients");
					recip.Date_Added = request.Requested_Date;
					recip.Recipient = loc.ToLocation;
					recip.DREP_Status = DREPStatusEnum.New;
					recip.StatisticsRecorded = false;
					recip.Resubmit_Count = 0;

					// AssignTo is copied only when the destination's value is neither null nor
					// empty, so an empty string leaves the recipient's AssignTo unset instead of
					// writing an empty string.
					if (!loc.IsNull.AssignTo && !string.IsNullOrEmpty(loc.AssignTo))
					{
						recip.AssignTo = loc.AssignTo;
					}
				}

				// The request and its recipients are saved as one group before the queue procedure
				// runs, so the procedure can find the request row by its id.
				inPersistence.SaveEntityGroup(request);

				// Child requests (those with a parent id) are saved but not queued here, so only a
				// top-level request enters the queue itself.
				if (inParentDataId == Guid.Empty)
					inPersistence.ExecuteNonQuery("AEE_DREP_NET", "EnqueueSendRequest", new string[]{"inDataRequestId"}, new object[]{request.OBID});
				
			}
			catch (Exception err)
			{
				// Unlike the procedure-based overloads, this method does not close the connection
				// of the persistence it was given.
				throw new DataRepositoryException(err);
			}

			return AddedID;
		}

		/// <summary>
		/// Starts a procedure to read the next DREP request id off the send queue for the machine.
		/// </summary>
		private static Guid ReadRequestOffQueue(OraclePersistence inPersistence, out bool NoDataOnAnyQueue)
		{
			// Guid.Empty is returned when the procedure hands back no id, and the out flag is set
			// separately, so an empty result does not mean that every queue is empty.
			Guid ItemRequestedID = Guid.Empty;
			using (OracleCommand _cmd = inPersistence.OpenConnection().CreateOracleCommand("AEE_DREP_NET.GetNextDataIdToProcess"))
			{
				try
				{
					_cmd.CommandType = System.Data.CommandType.StoredProcedure;
					_cmd.BindByName = true;

					OracleParameter outDataIdToProcess = _cmd.Parameters.Add(new OracleParameter("outDataIdToProcess", OracleDbType.Raw, 16));
					outDataIdToProcess.Direction = System.Data.ParameterDirection.Output;
					
					OracleParameter outNoDataOnAnyQueue = _cmd.Parameters.Add(new OracleParameter("outNoDataOnAnyQueue", OracleDbType.Int32));
					outNoDataOnAnyQueue.Direction = System.Data.ParameterDirection.Output;

					_cmd.ExecuteNonQuery();
					ItemRequestedID = ((Oracle.DataAccess.Types.INullable)outDataIdToProcess.Value).IsNull ? Guid.Empty : new Guid(((Oracle.DataAccess.Types.OracleBinary)outDataIdToProcess.Value).Value);
					// Any nonzero value means true: 0 gives false, while 1 or any other number
					// gives true.
					NoDataOnAnyQueue = ((Oracle.DataAccess.Types.OracleDecimal)outNoDataOnAnyQueue.Value == (Oracle.DataAccess.Types.OracleDecimal)0) ? false : true;
				}
				catch (Exception err)
				{
					throw new DataRepositoryException(err);
				}
				finally
				{
					// The connection is closed here even though GetNextSendRequest opened it
					// beforehand, so its Find call on the same persistence follows this close.
					inPersistence.CloseConnection();
				}
			}

			return ItemRequestedID;
		}

		/// <summary>
		/// Calls MachineStartUp with this host's name through a fresh AEPersistence, and wraps any
		/// failure in a DataRepositoryException.
		/// </summary>
		public static void CleanUpOnMachineStartup()
		{
			try
			{
				using (AEPersistence p = new AEPersistence())
				{
					p.ExecuteNonQuery("AEE_DREP_NET", "MachineStartUp", new string[]{"inMachineName"}, new object[]{Dns.GetHostName()});
				}
			}
			catch (Exception err)
			{
				throw new DataRepositoryException(err);
			}
		}

		/// <summary>
		/// Takes the next request id off the queue and loads the full DREP_Send for it, returning
		/// null when no id was given out. noDataOnAnyQueue comes straight from ReadRequestOffQueue.
		/// </summary>
		public static DREP_Send GetNextSendRequest(out bool noDataOnAnyQueue)
		{
			DREP_Send sendRquest = null;

			using (AEPersistence p = new AEPersistence())
			{
				p.OpenConnection();
				try
				{					
					Guid dataIdToProcess = ReadRequestOffQueue(p, out noDataOnAnyQueue);
					if (dataIdToProcess != Guid.Empty)
					{
						// Find is only called for a non-empty id, so an empty queue returns null
						// without a lookup.
						sendRquest = (DREP_Send)p.Find(new OID(dataIdToProcess), typeof(DREP_Send));
					}
				}
				catch (Exception err)
				{
					throw new DataRepositoryException(err);
				}
				finally
				{
					p.CloseConnection();
				}
			}

			return sendRquest;
		}

		/// <summary>
		/// Marks the request as InProgress on this host, with a start time from the database clock,
		/// and saves only that entity. It has no try block, so persistence errors reach the caller
		/// unwrapped.
		/// </summary>
		public static void StartSendRequestProcessing(DREP_Send sendRequest)
		{
			using (OraclePersistence aePers = new AEPersistence())
			{
				sendRequest.SendStatus = DREPStatusEnum.InProgress;
				sendRequest.Send_Machine = Dns.GetHostName();
				sendRequest.Started_Date = aePers.DatabaseDateTime;
				aePers.SaveEntity(sendRequest);
			}
		}

		/// <summary>
		/// Completes a request in three steps: it fills in missing log times, stamps Completed_Date
		/// and saves the group, and then deletes the DREP_Send_Processing rows linked to the
		/// request.
		/// </summary>
		public static void CompleteSendRequestProcessing(DREP_Send sendRequest)
		{
			using (OraclePersistence aePers = new AEPersistence())
			{
				try
				{
					aePers.OpenConnection();
					
					// Update the log times.
					foreach (DREP_Send_Log e in sendRequest.DREP_Send_Log)
					{
						// Only log entries without a Log_Time get the database time, so times that
						// are already set are kept.
						if (e.Attributes["Log_Time"].Value == null)
							e.Log_Time = aePers.DatabaseDateTime;
					}

					sendRequest.Completed_Date = aePers.DatabaseDateTime;

					aePers.SaveEntityGroup(sendRequest);

					// The processing rows are found by their drep_send_fk foreign key, with the
					// request's OBID bound to :dsid.
					EntityList<DREP_Send_Processing> cp = (EntityList<DREP_Send_Processing>)aePers.Search("drep_send_fk=:dsid", null, typeof(DREP_Send_Processing), new string[]{"dsid"}, new object[]{sendRequest.OBID}, 0);
					foreach (DREP_Send_Processing c in cp)
					{
						// Delete only marks the entity, and the SaveEntity call that follows is
						// what removes the row through the persistence.
						c.Delete();
						aePers.SaveEntity(c);
					}
				}
				catch (Exception err)
				{
					// The exception is traced here before it is wrapped, so it is recorded even if
					// the caller handles the DataRepositoryException.
					AxTrace.TraceException(err);
					throw new DataRepositoryException(err);
				}
				finally
				{
					aePers.CloseConnection();
				}
			}
		}

		/// <summary>
		/// Creates a new import batch and a single FTP copy data row that points to it, with the
		/// job details stored as UTF-8-encoded XML in Data. GetNextFTPCopyJob later claims and
		/// decodes this row.
		/// </summary>
		public static DREP_Import_Data CreateFTPCopyJob(FTPCopyJobDetails jobDetails, Guid sessionID)
		{
			// Create a new batch
			DREP_Import_Batch newBatch = new DREP_Import_Batch();
			newBatch.TerminalID = jobDetails.TerminalID;
			newBatch.HubConnectionStatus = DREPStatusEnum.New;
			newBatch.DataImportStatus = DREPStatusEnum.New;
			// The batch is tied to the caller's session through its Session association.
			newBatch.Associated["Session"].AssociationKey = new OID(sessionID);

			//Create the new import data row
			DREP_Import_Data newJobData = new DREP_Import_Data();
			newJobData.AEE_DataType = DataRepository.FTPCOPY_DATATYPE;
			// Import creation and start times use the local clock, DateTime.Now, whereas the send
			// requests above use DatabaseDateTime.
			newJobData.CreationDate = DateTime.Now;
			newJobData.DREP_Status = DREPStatusEnum.New;
			newJobData.Hub_DataType = DataRepository.FTPCOPY_DATATYPE;
			newJobData.SequenceNumber = 0;
			newJobData.StoredDataKey = Guid.Empty;
			newJobData.Batch = newBatch;
			newJobData.TerminalID = jobDetails.TerminalID;

			string xmlData = jobDetails.ToXml();
			// This byte encoding must match the UTF-8 decoding in GetNextFTPCopyJob, or the XML
			// will not load back.
			newJobData.Data = System.Text.Encoding.UTF8.GetBytes(xmlData);

			using (AEPersistence p = new AEPersistence())
			{
				p.SaveEntity(newBatch);
				p.SaveEntity(newJobData);
			}

			return newJobData;
		}

		/// <summary>
		/// Creates a batch and one invoice-import data row, the same way as CreateFTPCopyJob. Its
		/// Data holds the job id as ASCII bytes of its hex text, and GetNextFakImportJob decodes
		/// that back to a Guid.
		/// </summary>
		public static DREP_Import_Data CreateFakImportJob(Guid fakturaJobID, Guid sessionID, string terminalID)
		{
			// Create a new batch
			DREP_Import_Batch newBatch = new DREP_Import_Batch();
			newBatch.TerminalID = terminalID;
			newBatch.HubConnectionStatus = DREPStatusEnum.New;
			newBatch.DataImportStatus = DREPStatusEnum.New;
			newBatch.Associated["Session"].AssociationKey = new OID(sessionID);

			//Create the new import data row
			DREP_Import_Data newJobData = new DREP_Import_Data();
			newJobData.AEE_DataType = DataRepository.FAKTURAIMPORT_DATATYPE;
			newJobData.CreationDate = DateTime.Now;
			newJobData.DREP_Status = DREPStatusEnum.New;
			newJobData.Hub_DataType = DataRepository.FAKTURAIMPORT_DATATYPE;
			newJobData.SequenceNumber = 0;
			newJobData.StoredDataKey = Guid.Empty;
			newJobData.Batch = newBatch;
			newJobData.TerminalID = terminalID;

			newJobData.Data = System.Text.Encoding.ASCII.GetBytes(DataConversions.ConvertGuidToOracleRaw(fakturaJobID));

			using (AEPersistence p = new AEPersistence())
			{
				p.SaveEntity(newBatch);
				p.SaveEntity(newJobData);
			}

			return newJobData;		
		}

		/// <summary>
		/// Claims the oldest FTP copy job whose status is New or RetryLater, marks it InProgress
		/// with a local start time, saves it, and parses its XML into jobDetails. When no job
		/// matches, both the result and jobDetails are null.
		/// </summary>
		public static DREP_Import_Data GetNextFTPCopyJob(out FTPCopyJobDetails jobDetails)
		{
			DREP_Import_Data job = null;
			jobDetails = null;

			using (AEPersistence p = new AEPersistence())
			{
				// The last argument limits the search to one row, and the "CreationDate asc"
				// ordering makes that row the oldest match.
				EntityList<DREP_Import_Data> data = (EntityList<DREP_Import_Data>)p.Search("DREP_Status_fk in (:statusnew, :statuspending) and AEE_DATATYPE=:datatype",
					"CreationDate asc", typeof(DREP_Import_Data), new string[]{"statusnew", "statuspending", "datatype"},
					new object[] {(int)DREPStatusEnum.New, (int)DREPStatusEnum.RetryLater, DataRepository.FTPCOPY_DATATYPE}, 1);

				if (data.Count == 1)
				{
					job = data[0];

					job.DREP_Status = DREPStatusEnum.InProgress;
					job.ImportStartTime = DateTime.Now;
					// The status is saved before the details are parsed, so a job whose XML fails
					// to load is still left InProgress.
					p.SaveEntity(job);

					jobDetails = new FTPCopyJobDetails();
					jobDetails.LoadFromXml(System.Text.Encoding.UTF8.GetString(job.Data));
				}
			}

			return job;
		}

		/// <summary>
		/// Works like GetNextFTPCopyJob for invoice-import rows, and returns the job id decoded
		/// from the stored hex text. fakJobID stays Guid.Empty when nothing is claimed.
		/// </summary>
		public static DREP_Import_Data GetNextFakImportJob(out Guid fakJobID)
		{
			DREP_Import_Data job = null;
			fakJobID = Guid.Empty;

			using (AEPersistence p = new AEPersistence())
			{
				EntityList<DREP_Import_Data> data = (EntityList<DREP_Import_Data>)p.Search("DREP_Status_fk in (:statusnew, :statuspending) and AEE_DATATYPE=:datatype",
					"CreationDate asc", typeof(DREP_Import_Data), new string[]{"statusnew", "statuspending", "datatype"},
					new object[] { (int)DREPStatusEnum.New, (int)DREPStatusEnum.RetryLater, DataRepository.FAKTURAIMPORT_DATATYPE }, 1);

				if (data.Count == 1)
				{
					job = data[0];

					job.DREP_Status = DREPStatusEnum.InProgress;
					job.ImportStartTime = DateTime.Now;
					p.SaveEntity(job);

					fakJobID = DataConversions.ConvertOracleRawToGuid(System.Text.Encoding.ASCII.GetString(job.Data));
				}
			}

			return job;
		}

		/// <summary>
		/// Finds the oldest New PadMigration data row of a batch that no worker has claimed, loads
		/// its batch, and claims that batch for this machine and managed thread. It returns null
		/// when there is no such row. Only New rows count here, so RetryLater rows are not picked up.
		/// </summary>
		public static DREP_Import_Batch GetNextMigrationBatch()
		{
			DREP_Import_Batch batch = null;

			using (AEPersistence p = new AEPersistence())
			{
				Guid batchID = Guid.Empty;

				EntityList<DREP_Import_Data> data = (EntityList<DREP_Import_Data>)p.Search("DREP_Status_fk=:status and AEE_DATATYPE=:datatype and Batch_fk not in (select obid from drep_import_batch where dataimportstatus_fk=:batchstatus)",
					"CreationDate asc", typeof(DREP_Import_Data), new string[]{"status", "datatype", "batchstatus"},
					new object[] {(int)DREPStatusEnum.New, PADMIGRATION_DATATYPE, (int)DREPStatusEnum.InProgress}, 1);

				// Only the batch id is taken from the row, and the row itself stays New, so
				// GetNextImportDataForBatch can claim it afterwards.
				if (data.Count == 1)
					batchID = data[0].Associated["Batch"].AssociationKey.OBID;


				if (batchID != Guid.Empty)
				{
					batch = p.Find(new OID(batchID), typeof(DREP_Import_Batch)) as DREP_Import_Batch;
					batch.DataImportStatus = DREPStatusEnum.InProgress;
					// Machine, thread and start time are recorded on the batch, which shows which
					// worker claimed it.
					batch.ImportClientMachine = Environment.MachineName;
					batch.ImportStart = DateTime.Now;
					batch.ImportClientThread = Thread.CurrentThread.ManagedThreadId.ToString();

					p.SaveEntity(batch);
				}
			}

			return batch;
		}

		/// <summary>
		/// Claims the oldest New PadMigration row inside the given batch, marks it InProgress with
		/// a local start time, and returns it, or null when the batch has no New rows left.
		/// </summary>
		public static DREP_Import_Data GetNextImportDataForBatch(DREP_Import_Batch batch)
		{
			DREP_Import_Data data = null;

			using (AEPersistence p = new AEPersistence())
			{
				// The batch is matched by batch.OBID, so the batch passed in must already have
				// been saved.
				EntityList<DREP_Import_Data> nextData = (EntityList<DREP_Import_Data>)p.Search("batch_fk=:batchid and DREP_Status_fk=:status and AEE_DATATYPE=:datatype",
					"CreationDate asc", typeof(DREP_Import_Data), new string[] {"batchid", "status", "datatype"},
					new object[] { batch.OBID, (int)DREPStatusEnum.New, PADMIGRATION_DATATYPE }, 1);

				if (nextData.Count == 1)
				{
					data = nextData[0];

					data.DREP_Status = DREPStatusEnum.InProgress;
					data.ImportStartTime = DateTime.Now;
					p.SaveEntity(data);
				}
			}

			return data;
		}

		/// <summary>
		/// Appends a log message to the specified import data row.
		/// </summary>
		/// <param name="importData">DREP_Import_Data to add it to.</param>
		/// <param name="details">Free text with the log message.</param>
		public static void AddItemLog(DREP_Import_Data importData, string details)
		{
			DREP_Import_Log newLog = new DREP_Import_Log();
			newLog.Data = importData;
			newLog.EntryDate = DateTime.Now;
			newLog.Details = details;

			using (AEPersistence p = new AEPersistence())
			{
				p.SaveEntity(newLog);
			}
		}

		/// <summary>
		/// Gets the next batch to import for the specified importer machine and thread.
		/// </summary>
		public static void Import_GetBatchToImport(string computerName, string threadName, out Guid batchId, out string terminalId, out Guid sessionId)
		{
			// Runs Import_GetBatchToImport for the given importer machine and thread, and returns
			// the batch id, terminal id and session id through out parameters.
			using (OraclePersistence p = new AEPersistence())
			{
				OracleCommand cmd = p.OpenConnection().CreateOracleCommand("AEE_DREP.Import_GetBatchToImport");

				try
				{
					cmd.CommandType = System.Data.CommandType.StoredProcedure;

					OracleParameter inImporterMachine = cmd.Parameters.Add(new OracleParameter("inImporterMachine", OracleDbType.Varchar2));
					inImporterMachine.Value = computerName;

					OracleParameter inImporterThread = cmd.Parameters.Add(new OracleParameter("inImporterThread", OracleDbType.Varchar2));
					inImporterThread.Value = threadName;

					// Both id outputs are hex text sized 32, which is two characters for each of a
					// Guid's 16 bytes.
					OracleParameter outBatchId = cmd.Parameters.Add(new OracleParameter("outBatchId", OracleDbType.Varchar2, 32));
					outBatchId.Direction = System.Data.ParameterDirection.Output;

					OracleParameter outTerminalId = cmd.Parameters.Add(new OracleParameter("outTerminalId", OracleDbType.Varchar2, 16));
					outTerminalId.Direction = System.Data.ParameterDirection.Output;

                    OracleParameter outSessionId = cmd.Parameters.Add(new OracleParameter("outSessionId", OracleDbType.Varchar2, 32));
					outSessionId.Direction = System.Data.ParameterDirection.Output;

					cmd.ExecuteNonQuery();

					// A null batch or session output becomes Guid.Empty, while the terminal id is
					// always converted with ToString.
					batchId = ((Oracle.DataAccess.Types.INullable)outBatchId.Value).IsNull ? Guid.Empty : DataConversions.ConvertOracleRawToGuid(outBatchId.Value.ToString());
					terminalId = outTerminalId.Value.ToString();
                    sessionId = ((Oracle.DataAccess.Types.INullable)outSessionId.Value).IsNull ? Guid.Empty : DataConversions.ConvertOracleRawToGuid(outSessionId.Value.ToString());

				}
				catch (Exception err)
				{
					throw new DataRepositoryException(err);
				}
				finally
				{
					cmd.Dispose();
				}
			}
		}

		/// <summary>
		/// Lists the ids of a batch's data rows whose status is 0 or 4, converting them from hex
		/// text with RawToHex and HexToRaw on both sides.
		/// </summary>
		public static List<Guid> Import_GetDataIdsForBatch(Guid batch)
		{
			List<Guid> ids = new List<Guid>();

			using (OraclePersistence p = new AEPersistence())
			{
                // Rows are ordered by status descending, so rows with status 4 come before rows
                // with status 0, and SequenceNumber orders the rows within each status.
                OracleCommand cmd = p.OpenConnection().CreateOracleCommand("select RawToHex(OBID) as OBID from DREP_Import_Data " +
                    "where Batch_FK = HexToRaw(:BatchId) and DREP_Status_FK in (0, 4) order by DREP_Status_FK DESC, SequenceNumber ASC");

				try
				{
					cmd.CommandType = System.Data.CommandType.Text;

					OracleParameter batchId = cmd.Parameters.Add(new OracleParameter("BatchId", OracleDbType.Varchar2));
					// The batch id is bound as hex text, and HexToRaw in the query turns it back
					// into RAW for comparison with Batch_FK.
					batchId.Value = DataConversions.ConvertGuidToOracleRaw(batch);

					using (var dr = cmd.ExecuteReader())
					{
						while (dr.Read())
						{
                            ids.Add(DataConversions.ConvertOracleRawToGuid(dr.GetString(0)));	
						}
					}

					return ids;
				}
				catch (Exception err)
				{
					throw new DataRepositoryException(err);
				}
				finally
				{
					cmd.Dispose();
				}
			}
		}

		/// <summary>
		/// Sends the batch id and the status's integer value to Import_SetBatchImportComplete, so
		/// the caller's status is the one passed, whatever the procedure's name suggests.
		/// </summary>
		public static void Import_SetDataBatchStatus(Guid batchId, DREPStatusEnum status)
		{
			using (OraclePersistence p = new AEPersistence())
			{
				OracleCommand cmd = p.OpenConnection().CreateOracleCommand("AEE_DREP.Import_SetBatchImportComplete");

				try
				{
					cmd.CommandType = System.Data.CommandType.StoredProcedure;

					OracleParameter inBatchId = cmd.Parameters.Add(new OracleParameter("inBatchId", OracleDbType.Varchar2));
					inBatchId.Value = DataConversions.ConvertGuidToOracleRaw(batchId);

					OracleParameter inStatus = cmd.Parameters.Add(new OracleParameter("inStatus", OracleDbType.Int32));
					inStatus.Value = (int)status;

					cmd.ExecuteNonQuery();
				}
				catch (Exception err)
				{
					throw new DataRepositoryException(err);
				}
				finally
				{
					cmd.Dispose();
				}
			}
		}

		/// <summary>
		/// Reports one data row's import outcome: its type, status, detail text and, when known,
		/// the key of the stored result.
		/// </summary>
		public static void Import_SetDataImportStatus(Guid dataId, DREPStatusEnum status, System.String AeeDataType, System.String error, Guid storedDataKey)
		{
			using (OraclePersistence p = new AEPersistence())
			{
				OracleCommand cmd = p.OpenConnection().CreateOracleCommand("AEE_DREP.Import_SetDataImportStatus");

				try
				{
					cmd.CommandType = System.Data.CommandType.StoredProcedure;

					OracleParameter inDataId = cmd.Parameters.Add(new OracleParameter("inDataId", OracleDbType.Varchar2));
					inDataId.Value = DataConversions.ConvertGuidToOracleRaw(dataId);

					OracleParameter inAEEDataType = cmd.Parameters.Add(new OracleParameter("inAEEDataType", OracleDbType.Varchar2));
					inAEEDataType.Value = AeeDataType;

					OracleParameter inStatus = cmd.Parameters.Add(new OracleParameter("inStatus", OracleDbType.Int32));
					inStatus.Value = (int)status;

					OracleParameter inDetails = cmd.Parameters.Add(new OracleParameter("inDetails", OracleDbType.Varchar2));
					inDetails.Value = error;

					OracleParameter inStoredDataKey = cmd.Parameters.Add(new OracleParameter("inStoredDataKey", OracleDbType.Varchar2));
					// A Guid.Empty key is sent as null, so the database gets no stored key instead
					// of hex zeros.
					inStoredDataKey.Value = (storedDataKey == Guid.Empty) ? null : DataConversions.ConvertGuidToOracleRaw(storedDataKey);

					cmd.ExecuteNonQuery();
				}
				catch (Exception err)
				{
					throw new DataRepositoryException(err);
				}
				finally
				{
					cmd.Dispose();
				}
			}
		}

		/// <summary>
		/// Calls Import_DeleteDataImportData for one data row and commits on the same persistence.
		/// </summary>
		public static void Import_DeleteDataImportData(Guid dataId, System.String AeeDataType, Guid storedDataKey)
		{
			using (OraclePersistence p = new AEPersistence())
			{
				OracleCommand cmd = p.OpenConnection().CreateOracleCommand("AEE_DREP.Import_DeleteDataImportData");

				try
				{
					cmd.CommandType = System.Data.CommandType.StoredProcedure;

					OracleParameter inDataId = cmd.Parameters.Add(new OracleParameter("inDataId", OracleDbType.Varchar2));
					inDataId.Value = DataConversions.ConvertGuidToOracleRaw(dataId);

					OracleParameter inAEEDataType = cmd.Parameters.Add(new OracleParameter("inAEEDataType", OracleDbType.Varchar2));
					inAEEDataType.Value = AeeDataType;

					OracleParameter inStoredDataKey = cmd.Parameters.Add(new OracleParameter("inStoredDataKey", OracleDbType.Varchar2));
					inStoredDataKey.Value = (storedDataKey == Guid.Empty) ? null : DataConversions.ConvertGuidToOracleRaw(storedDataKey);

					cmd.ExecuteNonQuery();
					 // Commit runs only after the procedure succeeded, so a failure skips it and
					 // goes to the catch.
					 p.Commit();
				}
				catch (Exception err)
				{
					throw new DataRepositoryException(err);
				}
				finally
				{
					cmd.Dispose();
				}
			}
		}

		/// <summary>
		///  Retrieves all available data types in the processing order for the category specified
		/// </summary>
		/// <param name="category">Category of data types to get.</param>
		/// <returns>List of data types in order of processing.</returns>
		public static List<string> GetDataTypes(string category)
		{
			List<string> types = new List<string>();

			using (OraclePersistence p = new AEPersistence())
			{
				// Rows flagged DoNotProcess are excluded, and ProcessingOrder sets the order of
				// the list that is returned.
				OracleCommand cmd = p.OpenConnection().CreateOracleCommand("select datatype, DoNotProcess from DREP_Datatype where Upper(Category) = :Category and DoNotProcess = 0 order by ProcessingOrder");

				try
				{
					cmd.CommandType = System.Data.CommandType.Text;

					OracleParameter inAeeDataType = cmd.Parameters.Add(new OracleParameter("Category", OracleDbType.Varchar2));
					inAeeDataType.Value = (category != null) ? category.ToUpper() : null;

					using (var dr = cmd.ExecuteReader())
					{
						while (dr.Read())
						{
							// Only the first column, the datatype, is read from each row.
							types.Add(dr.GetString(0));
						}
					}

					return types;
				}
				catch (Exception err)
				{
					throw new DataRepositoryException(err);
				}
				finally
				{
					cmd.Dispose();
				}
			}
		}

		/// <summary>
		/// Gets the stored data (as a binary stream) for the DREP_Import_Data.OBID
		/// </summary>
		/// <param name="dataId">DREP_Import_Data.OBID</param>
		/// <returns>Data</returns>
		public static MemoryStream Import_GetDataToImport(Guid dataId, out string hubDataType)
		{
			using (OraclePersistence p = new AEPersistence())
			{
				OracleCommand cmd = p.OpenConnection().CreateOracleCommand("AEE_DREP.Import_GetDataToImport");

				try
				{
					cmd.CommandType = System.Data.CommandType.StoredProcedure;

					OracleParameter inDataId = cmd.Parameters.Add(new OracleParameter("inDataId", OracleDbType.Varchar2));
					inDataId.Value = DataConversions.ConvertGuidToOracleRaw(dataId);

					OracleParameter outHubDataType = cmd.Parameters.Add(new OracleParameter("outHubDataType", OracleDbType.Varchar2, 255));
					outHubDataType.Direction = System.Data.ParameterDirection.Output;

					OracleParameter outData = cmd.Parameters.Add(new OracleParameter("outData", OracleDbType.Blob));
					outData.Direction = System.Data.ParameterDirection.Output;

					cmd.ExecuteNonQuery();

					hubDataType = outHubDataType.Value.ToString();
					// The whole BLOB value is loaded into memory, and the returned MemoryStream is
					// built from those bytes.
					return new MemoryStream(((Oracle.DataAccess.Types.OracleBlob)outData.Value).Value);
				}
				catch (Exception err)
				{
					throw new DataRepositoryException(err);
				}
				finally
				{
					cmd.Dispose();
				}
			}
		}

        /// <summary>
        /// Reports a received batch's load status through Receive_BatchLoadComplete, and closes the
        /// caller's connection afterwards.
        /// </summary>
        public static void Receive_BatchLoadComplete(Guid batchId, DREPStatusEnum status, OraclePersistence persistence)
        {
            OracleCommand cmd = persistence.OpenConnection().CreateOracleCommand("AEE_DREP.Receive_BatchLoadComplete");

            try
            {
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                OracleParameter inBatchId = cmd.Parameters.Add(new OracleParameter("inBatchId", OracleDbType.Varchar2));
                inBatchId.Value = DataConversions.ConvertGuidToOracleRaw(batchId);

                OracleParameter inStatus = cmd.Parameters.Add(new OracleParameter("inStatus", OracleDbType.Int32));
                inStatus.Value = (int)status;

                cmd.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                throw new DataRepositoryException(err);
            }
            finally
            {
                // The connection of the caller's persistence is closed even on success, so a
                // caller that goes on using it needs it opened again.
                persistence.CloseConnection();
            }
        }

		/// <summary>
		/// Creates a new batch for a hubclient receive thread.
		/// </summary>
		public static Guid Receive_CreateNewBatch(string computerName, string threadName, string terminalId, Guid sessionId, OraclePersistence persistence)
		{
			// The new batch id is returned from the hex output without a null check, unlike the
			// nullable outputs in the other methods.
			OracleCommand cmd = persistence.OpenConnection().CreateOracleCommand("AEE_DREP.Receive_CreateNewBatch");

			try
			{
				cmd.CommandType = System.Data.CommandType.StoredProcedure;

				OracleParameter inHubClientMachine = cmd.Parameters.Add(new OracleParameter("inHubClientMachine", OracleDbType.Varchar2));
				inHubClientMachine.Value = computerName;

				OracleParameter inHubClientThread = cmd.Parameters.Add(new OracleParameter("inHubClientThread", OracleDbType.Varchar2));
				inHubClientThread.Value = threadName;

				OracleParameter inTerminalId = cmd.Parameters.Add(new OracleParameter("inTerminalId", OracleDbType.Varchar2));
				inTerminalId.Value = terminalId;

				OracleParameter inSession_FK = cmd.Parameters.Add(new OracleParameter("inSession_FK", OracleDbType.Varchar2));
				inSession_FK.Value = DataConversions.ConvertGuidToOracleRaw(sessionId);

				OracleParameter outNewBatchId = cmd.Parameters.Add(new OracleParameter("outNewBatchId", OracleDbType.Varchar2, 32));
				outNewBatchId.Direction = System.Data.ParameterDirection.Output;

				cmd.ExecuteNonQuery();

				return DataConversions.ConvertOracleRawToGuid(outNewBatchId.Value.ToString());
			}
			catch (Exception err)
			{
				throw new DataRepositoryException(err);
			}
			finally
			{
				persistence.CloseConnection();
			}
		}

		/// <summary>
		/// Adds a piece of data to the batch.
		/// </summary>
		public static void Receive_AddDataToBatch(Guid batchId, ReceiveDataType dataType, MemoryStream data, out Guid dataId, OraclePersistence persistence)
		{
			// Stores one received item in a batch and returns the new row id through dataId.
			using (OracleCommand cmd = persistence.OpenConnection().CreateOracleCommand("AEE_DREP_NET.Receive_AddDataToBatch"))
			{
				try
				{
					cmd.CommandType = System.Data.CommandType.StoredProcedure;

					OracleParameter inBatchId = cmd.Parameters.Add(new OracleParameter("inBatchId", OracleDbType.Varchar2));
					inBatchId.Value = DataConversions.ConvertGuidToOracleRaw(batchId);


					OracleParameter inDataType = cmd.Parameters.Add(new OracleParameter("inDataType", OracleDbType.Varchar2));
					inDataType.Value = dataType.ToString();

					OracleParameter inData = cmd.Parameters.Add(new OracleParameter("inData", OracleDbType.Blob));
					// MemoryStream.ToArray copies the whole buffer whatever the stream's Position,
					// so the data from the start of the stream is stored even if it has already
					// been read.
					inData.Value = data.ToArray();

					OracleParameter outDataId = cmd.Parameters.Add(new OracleParameter("outDataId", OracleDbType.Varchar2, 32));
					outDataId.Direction = System.Data.ParameterDirection.Output;

					cmd.ExecuteNonQuery();

					// dataId is assigned only after the procedure succeeds, and any exception is
					// wrapped and rethrown.
					dataId = DataConversions.ConvertOracleRawToGuid(outDataId.Value.ToString());
				}
				catch (Exception err)
				{
					throw new DataRepositoryException(err);
				}
				finally
				{
					persistence.CloseConnection();
				}
			}
		}

		/// <summary>
		/// Starts off the batch being created on the DREP_Generic table
		/// </summary>
		public static Guid CreateGenericSendBatch(OraclePersistence inPersistence, string TerminalID, DrepGenericActionEnum actionToTake)
		{
			Guid itemRequestedID = Guid.Empty;
			try
			{
				// Bind-by-name lets the output parameter be added first, even though the procedure
				// declares its parameters in a different order.
				OracleCommand cmd = inPersistence.OpenConnection().CreateOracleCommand("AEE_DREPG_NET.CreateSendBatch");
				
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				cmd.BindByName = true;
				
				OracleParameter outNewBatchID = cmd.Parameters.Add(new OracleParameter("outNewBatchID", OracleDbType.Varchar2));
				outNewBatchID.Direction = System.Data.ParameterDirection.Output;
				outNewBatchID.Size = 32;

				OracleParameter inProcessorMachine = cmd.Parameters.Add(new OracleParameter("inProcessorMachine", OracleDbType.Varchar2));
				// The machine name is sent upper-cased, so a caller that passes a host name to
				// GetNextGenericBatch or ClearUpGenericByAction may need the same casing for the
				// rows to match.
				inProcessorMachine.Value = Dns.GetHostName().ToUpper();

				OracleParameter inTerminalID = cmd.Parameters.Add(new OracleParameter("inTerminalID", OracleDbType.Varchar2));
				inTerminalID.Value = TerminalID;
			   
				OracleParameter actionToTake2 = cmd.Parameters.Add(new OracleParameter("actionToTake", OracleDbType.Int16));
				// The action enum's integer value goes into an Int16 parameter, so its values must
				// fit in 16 bits.
				actionToTake2.Value = (int)(actionToTake);

				OracleParameter inSessionId = cmd.Parameters.Add(new OracleParameter("inSessionId", OracleDbType.Raw));
				// The session comes from the persistence itself, not from an argument, and is sent
				// as raw Guid bytes.
				inSessionId.Value = inPersistence.SessionID.ToByteArray();

				cmd.ExecuteNonQuery();
				// The new batch id comes back as hex text and is Guid.Empty when null.
				itemRequestedID = ((Oracle.DataAccess.Types.INullable)outNewBatchID.Value).IsNull ? Guid.Empty : DataConversions.ConvertOracleRawToGuid(outNewBatchID.Value.ToString());
			
			}
			catch (Exception err)
			{
				throw new DataRepositoryException(err);
			}
			finally
			{
				inPersistence.CloseConnection();
			}

			return itemRequestedID;
		}

		/// <summary>
		/// Adds an item into the DREP_Generic batch ready for processing.
		/// </summary>
		public static Guid AddToGenericSendBatch(OraclePersistence inPersistence, Guid batchID, Guid parentOBID, Guid KeyOBID, string TerminalID, DrepGenericDataTypeEnum dataType, string Status)
		{
			Guid itemRequestedID = Guid.Empty;
			try
			{
				OracleCommand cmd = inPersistence.OpenConnection().CreateOracleCommand("AEE_DREPG_NET.AddToSendBatch");
				
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				cmd.BindByName = true;
				
				OracleParameter outOBID = cmd.Parameters.Add(new OracleParameter("outOBID", OracleDbType.Varchar2));
				outOBID.Direction = System.Data.ParameterDirection.Output;
				outOBID.Size = 32;

				OracleParameter inBatchID = cmd.Parameters.Add(new OracleParameter("inBatchID", OracleDbType.Varchar2));
				inBatchID.Value = DataConversions.ConvertGuidToOracleRaw(batchID);

				OracleParameter inDataType = cmd.Parameters.Add(new OracleParameter("inDataType", OracleDbType.Int16));
				inDataType.Value = (int)(dataType);

				OracleParameter inStatus = cmd.Parameters.Add(new OracleParameter("inStatus", OracleDbType.Varchar2));
				inStatus.Value = Status;

				OracleParameter inTerminalID = cmd.Parameters.Add(new OracleParameter("inTerminalID", OracleDbType.Varchar2));
				inTerminalID.Value = TerminalID;

				OracleParameter inKeyOBID = cmd.Parameters.Add(new OracleParameter("inKeyOBID", OracleDbType.Varchar2));
				inKeyOBID.Value = DataConversions.ConvertGuidToOracleRaw(KeyOBID);

				OracleParameter inParent = cmd.Parameters.Add(new OracleParameter("inParent", OracleDbType.Varchar2));
				// A parent of Guid.Empty is sent as null, so top-level items have no parent
				// reference.
				inParent.Value = (parentOBID == Guid.Empty) ? null : DataConversions.ConvertGuidToOracleRaw(parentOBID);

				cmd.ExecuteNonQuery();
				itemRequestedID = ((Oracle.DataAccess.Types.INullable)outOBID.Value).IsNull ? Guid.Empty : DataConversions.ConvertOracleRawToGuid(outOBID.Value.ToString());				
			}
			catch (Exception err)
			{
				throw new DataRepositoryException(err);
			}
			finally
			{
				inPersistence.CloseConnection();
			}

			return itemRequestedID;
		}

		/// <summary>
		/// Gets the next batch to start working on for the DREP_Generic table
		/// </summary>
		public static void GetNextGenericBatch(OraclePersistence inPersistence, string inProcessorMachine, int inProcessingAction, out Guid outBatchId, out string outTerminalId, out Guid outSessionId)
		{
			try
			{
				using (OracleCommand cmd = inPersistence.OpenConnection().CreateOracleCommand("AEE_DREPG_NET.GetNextBatch"))
				{
				
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				cmd.BindByName = true;

				OracleParameter inProcessorMachine2 = cmd.Parameters.Add(new OracleParameter("inProcessorMachine", OracleDbType.Varchar2));
				inProcessorMachine2.Value = inProcessorMachine;

				OracleParameter inProcessingAction2 = cmd.Parameters.Add(new OracleParameter("inProcessingAction", OracleDbType.Int16));
				inProcessingAction2.Value = inProcessingAction;

				OracleParameter outbatchid = cmd.Parameters.Add(new OracleParameter("outbatchid", OracleDbType.Raw));
				outbatchid.Direction = System.Data.ParameterDirection.Output;
				// The RAW outputs are sized 16 bytes, one Guid each, and the terminal id output
				// allows up to 20 characters.
				outbatchid.Size = 16;

				OracleParameter outterminalid = cmd.Parameters.Add(new OracleParameter("outterminalid", OracleDbType.Varchar2));
				outterminalid.Size = 20;
				outterminalid.Direction = System.Data.ParameterDirection.Output;

				OracleParameter outsessionid = cmd.Parameters.Add(new OracleParameter("outsessionid", OracleDbType.Raw));
				outsessionid.Direction = System.Data.ParameterDirection.Output;
				outsessionid.Size = 16;

				cmd.ExecuteNonQuery();
				// A null output gives Guid.Empty for that value, so Guid.Empty means no batch was
				// handed out.
				outBatchId = ((Oracle.DataAccess.Types.INullable)outbatchid.Value).IsNull ? Guid.Empty : new Guid(((Oracle.DataAccess.Types.OracleBinary)outbatchid.Value).Value);
				outTerminalId = outterminalid.Value.ToString();
				outSessionId = ((Oracle.DataAccess.Types.INullable)outsessionid.Value).IsNull ? Guid.Empty : new Guid(((Oracle.DataAccess.Types.OracleBinary)outsessionid.Value).Value);
				}
			}
			catch (Exception err)
			{
				throw new DataRepositoryException(err);
			}
			finally
			{
				inPersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Clears up all failed items on the DREP_Generic table, by the machine name and action
		/// </summary>
		public static void ClearUpGenericByAction(OraclePersistence inPersistence, string inProcessorMachine, int inProcessingAction)
		{
			try
			{
				OracleCommand cmd = inPersistence.OpenConnection().CreateOracleCommand("AEE_DREPG_NET.ClearUpAction");
				
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				cmd.BindByName = true;

				OracleParameter inMachineName = cmd.Parameters.Add(new OracleParameter("inMachineName", OracleDbType.Varchar2));
				inMachineName.Value = inProcessorMachine;

				OracleParameter inAction = cmd.Parameters.Add(new OracleParameter("inAction", OracleDbType.Decimal));
				inAction.Value = inProcessingAction;

				cmd.ExecuteNonQuery();
			}
			catch (Exception err)
			{
				throw new DataRepositoryException(err);
			}
			finally
			{
				inPersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Saves a CofreSend request that points to an assessment, company and user by id, then
		/// queues it through the same EnqueueSendRequest procedure as top-level send requests. The
		/// returned id is the request's OBID, which is known before saving.
		/// </summary>
		public static Guid EnqueueCofreSend(string inSystemName, string inVIN, Guid inAssessmentId, Guid inUserId, Guid inCompanyId,
			OraclePersistence inPersistence)
		{
			Guid AddedID = Guid.Empty;

			try
			{
				CofreSend request = new CofreSend();
				AddedID = request.OBID;

				// The related entities are new objects whose only set value is the OID, so the
				// request refers to them by id.
				Assessment assessment = new Assessment();
				assessment.OID = new OID(inAssessmentId);

				request.Assessment = assessment;

				AeeBusRole company = new AeeBusRole();
				company.OID = new OID(inCompanyId);

				request.COMPANY = company;

				AeeBusRole compUser = new AeeBusRole();
				compUser.OID = new OID(inUserId);

				request.USER = compUser;

				request.SystemName = inSystemName;
				request.VIN = inVIN;

				inPersistence.SaveEntityGroup(request);
				// The request is always queued, since this method has no parent id and no check
				// like the one in the recipients overload.
				inPersistence.ExecuteNonQuery("AEE_DREP_NET", "EnqueueSendRequest", new string[]{"inDataRequestId"}, new object[]{request.OBID});

			}
			catch (Exception err)
			{
				throw new DataRepositoryException(err);
			}

			return AddedID;
		}	
	}
}
