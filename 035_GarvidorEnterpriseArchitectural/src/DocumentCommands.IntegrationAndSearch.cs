using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;

using Garvidor.Common.Persistence;
using Garvidor.Common;

using Garvidor.Common.BaseEntities;



using BaseEntities = Garvidor.Common.BaseEntities;
using System.Security.Cryptography;
using Garvidor.Enterprise.Entities;
using BaseContracts = Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseContracts;
using Entities=Garvidor.Enterprise.Entities;


namespace Garvidor.Enterprise.Architectural
{
    /// <summary>
    /// A class encapsulating all architectural services.
    /// </summary>
    public partial class DocumentCommands
    {
        /// <summary>
        /// Check to see if assessment is current (active) in the passed data context
        /// </summary>
        /// <param name="inOID"></param>
        /// <param name="inPersistence"></param>
        /// <returns>False if snapshot belongs to the same document, but has different version</returns>
        public static bool IsBranchCurrentlyActive(OID inOID, OraclePersistence inPersistence)
        {
            // Stays false unless the search below completes, so the method only reports true after
            // a successful query.
            bool retVal = false;
            // Opened before the try, so a failure while opening escapes without the
            // DocumentCommandsException wrapping and without the finally close.
            inPersistence.OpenConnection();
            try
            {
                // Looks for AssessmentSnapshot rows whose DocumentID equals the OBID bytes and
                // whose BranchId equals the branch; the names in the string array bind in order to
                // :OBID and :BranchId with the values in the object array.
                EntityList result = inPersistence.Search("DocumentID = :OBID and BranchId = :BranchId"
                    , null
                    , typeof(AssessmentSnapshot)
                    , null
                    , new string[] { "OBID", "BranchId" }
                    , new object[] { inOID.OBID.ToByteArray(), inOID.BranchID }
                    , 0
                    );
                // Any match counts, so one row or five rows both give true; only an empty result
                // gives false.
                retVal = result.Count > 0;
            }
            catch (Exception ex)
            {
                // Every search failure reaches callers as a DocumentCommandsException wrapping the
                // original exception.
                throw new DocumentCommandsException(ex);
            }
            finally
            {
                // Runs on success and on failure, so each successful OpenConnection above is
                // paired with a close.
                inPersistence.CloseConnection();
            }
            return retVal;
        }

        /// <summary>
        /// Calls INVOICE_UPDATER.GetInvoiceResponseObid, which takes no inputs. It returns true and
        /// fills both Guids when the procedure yields an identifier, and returns false with both
        /// left as Guid.Empty otherwise. Exceptions are not wrapped here and reach the caller as
        /// thrown.
        /// </summary>
        public static bool GetInvoiceResponseObid(OraclePersistence op, out Guid obid, out Guid owner)
        {
            // Out parameters must be assigned on every path, and these defaults are what the
            // caller sees on the false path.
            obid = Guid.Empty;
            owner = Guid.Empty;
            bool retVal = false;

            // Opened outside the try, so only failures after a successful open reach the finally
            // close.
            OPConnection connection = op.OpenConnection();
            try
            {
                // The using block disposes the command before the connection is closed in the
                // finally.
                using (OracleCommand cmd = connection.CreateOracleCommand("INVOICE_UPDATER.GetInvoiceResponseObid"))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Both outputs are RAW parameters with size 16, the byte length of a Guid.
                    cmd.Parameters.Add(new OracleParameter("outObid", OracleDbType.Raw, 16, "", ParameterDirection.Output));
                    cmd.Parameters.Add(new OracleParameter("outOwner", OracleDbType.Raw, 16, "", ParameterDirection.Output));

                    //execute
                    cmd.ExecuteNonQuery();

                    // Treats the result as absent when outObid is either DBNull or an Oracle null
                    // type. Only outObid is tested, and outOwner is then cast and read the same
                    // way.
                    if (!(cmd.Parameters["outObid"].Value is DBNull) && !((INullable)cmd.Parameters["outObid"].Value).IsNull)
                    {
                        byte[] newObid = ((OracleBinary)cmd.Parameters["outObid"].Value).Value;
                        byte[] ownerObid = ((OracleBinary)cmd.Parameters["outOwner"].Value).Value;

                        // The Guid(byte[]) constructor needs exactly 16 bytes and reads them in
                        // the same order that Guid.ToByteArray writes them elsewhere in this
                        // class.
                        obid = new Guid(newObid);
                        owner = new Guid(ownerObid);

                        retVal = true;
                    }
                }
            }
            finally
            {
                op.CloseConnection();
            }
            return retVal;
        }

        /// <summary>
        /// Gets the next message ID from the sequence of the passed queue.
        /// </summary>
        public static void GetNextMessageId(byte[] Obid, string queueName, out int outMessageId, OraclePersistence inPersistence)
        {
            // The command is created from the connection that OpenConnection returns, before the
            // try, so an open failure is not wrapped or closed by the finally below.
            OracleCommand command = inPersistence.OpenConnection().CreateOracleCommand("BACKOFFICEINTEGRATION.GETNEXTSEQUENCENUMBER");

            try
            {
                #region Set Command Parameters

                command.CommandType = CommandType.StoredProcedure;

                OracleParameter inSequenceName = command.Parameters.Add(new OracleParameter("inSequenceName", OracleDbType.Varchar2));
                // The sequence name is derived from the queue name, so a queue named ORDERS makes
                // the procedure use SEQ_ORDERS.
                inSequenceName.Value = "SEQ_" + queueName;

                OracleParameter rowObid = command.Parameters.Add(new OracleParameter("inRowOBID", OracleDbType.Raw));
                // The row identifier is passed to the RAW parameter as given, with no conversion.
                rowObid.Value = Obid;

                OracleParameter outMessageID = command.Parameters.Add(new OracleParameter("outMessageID", OracleDbType.Int32));
                // This is the only output, and it is read after execution.
                outMessageID.Direction = ParameterDirection.Output;
                outMessageID.Size = 22;

                #endregion
                #region Execute and Return Values

                // After this call the output value is converted through its string form to an int,
                // so any value that does not parse throws and is wrapped by the catch below.
                command.ExecuteNonQuery();

                //Set the current Batch number
                outMessageId = Convert.ToInt32(outMessageID.Value.ToString());
                #endregion
            }
            catch (Exception ex)
            {
                throw new DocumentCommandsException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Method returns connection info, queue name, message id of the queue
        /// </summary>
        /// <param name="inSessionId"></param>
        public static void GetExportDetails(Guid inSessionId, bool inGetNextMessageId, ref string outConnection, ref string outChannelName, ref string outQueueManager, ref string outQueueName, ref string outTransformList, ref int outMessageId, OraclePersistence inPersistence)
        {
            // Resets every ref output first. Because ref writes are immediate, a caller whose call
            // fails afterward still sees null strings and a message id of -1.
            outConnection = null;
            outChannelName = null;
            outQueueManager = null;
            outQueueName = null;
            outTransformList = null;
            outMessageId = -1;

            // Builds the command directly on the underlying OracleConnection that OpenConnection
            // returns.
            OracleCommand command = new OracleCommand("BACKOFFICEINTEGRATION.GETEXPORTDETAILS", inPersistence.OpenConnection().OracleConnection);

            try
            {
                #region Set Command Parameters

                command.CommandType = CommandType.StoredProcedure;

                OracleParameter sessionId = command.Parameters.Add(new OracleParameter("INSESSIONID",
                    OracleDbType.Raw));
                // The session Guid travels as a 16-byte RAW in Guid.ToByteArray order.
                sessionId.Value = inSessionId.ToByteArray();

                OracleParameter getNextMessageId = command.Parameters.Add(new OracleParameter("INGETNEXTMESSAGEID",
                    OracleDbType.Int32));
                getNextMessageId.Size = 22;
                // The boolean becomes an Int32 flag, so true sends 1 and false sends 0.
                if (inGetNextMessageId) getNextMessageId.Value = 1; else getNextMessageId.Value = 0;

				OracleParameter inQueueType = command.Parameters.Add(new OracleParameter("INQUEUETYPE",
                    OracleDbType.Int32));
                inQueueType.Size = 22;
                // This overload always asks for the export queue type. The overload below takes
                // the queue type from the caller.
                inQueueType.Value = MessageQueueTypeEnum.EXPORT;

                OracleParameter outputConnection = command.Parameters.Add(new OracleParameter("OUTCONNECTION",
                    OracleDbType.Varchar2));
                outputConnection.Direction = ParameterDirection.Output;
                // Each varchar output gets an 8000-size buffer, and the same size is used for all
                // five string outputs.
                outputConnection.Size = 8000;

                OracleParameter outputChannelName = command.Parameters.Add(new OracleParameter("OUTCHANNELNAME",
                    OracleDbType.Varchar2));
                outputChannelName.Direction = ParameterDirection.Output;
                outputChannelName.Size = 8000;

                OracleParameter outputQueueManager = command.Parameters.Add(new OracleParameter("OUTQUEUEMANAGER",
                    OracleDbType.Varchar2));
                outputQueueManager.Direction = ParameterDirection.Output;
                outputQueueManager.Size = 8000;

                OracleParameter outputQueueName = command.Parameters.Add(new OracleParameter("OUTQUEUENAME",
                    OracleDbType.Varchar2));
                outputQueueName.Direction = ParameterDirection.Output;
                outputQueueName.Size = 8000;

                OracleParameter outputTransformList = command.Parameters.Add(new OracleParameter("OUTTRANSFORMLIST",
                    OracleDbType.Varchar2));
                outputTransformList.Direction = ParameterDirection.Output;
                outputTransformList.Size = 8000;

                OracleParameter outputMessageId = command.Parameters.Add(new OracleParameter("OUTMESSAGEID",
                    OracleDbType.Int32));
                outputMessageId.Size = 22;
                outputMessageId.Direction = ParameterDirection.Output;

                #endregion
                #region Execute and Return Values

                // The five string outputs and the message id are read only after this returns, in
                // the order they were registered.
                command.ExecuteNonQuery();

                // Each string comes from ToString on the provider value, so the caller gets the
                // provider's text form of whatever the procedure returned.
                outConnection = outputConnection.Value.ToString();
                outChannelName = outputChannelName.Value.ToString();
                outQueueManager = outputQueueManager.Value.ToString();
                outQueueName = outputQueueName.Value.ToString();
                outTransformList = outputTransformList.Value.ToString();
                // The message id is converted with no check, so a value that does not parse throws
                // and is wrapped. The overload below skips empty values instead.
                outMessageId = Convert.ToInt32(outputMessageId.Value.ToString());

                #endregion

            }
            catch (Exception ex)
            {
                throw new DocumentCommandsException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

		/// <summary>
		/// Method returns connection info, queue name, message id of the queue
		/// </summary>
		/// <param name="inSessionId"></param>
		public static void GetExportDetails(Guid inSessionId, bool inGetNextMessageId, ref string outConnection, ref string outChannelName, ref string outQueueManager, ref string outQueueName, ref string outTransformList, ref int outMessageId, OraclePersistence inPersistence, MessageQueueTypeEnum mqt)
		{
			// Same flow as the overload above, except the queue type comes from the caller and an
			// empty message id is tolerated.
			outConnection = null;
			outChannelName = null;
			outQueueManager = null;
			outQueueName = null;
			outTransformList = null;
			outMessageId = -1;

			OracleCommand command = new OracleCommand("BACKOFFICEINTEGRATION.GETEXPORTDETAILS", inPersistence.OpenConnection().OracleConnection);

			try
			{
				#region Set Command Parameters

				command.CommandType = CommandType.StoredProcedure;

				OracleParameter sessionId = command.Parameters.Add(new OracleParameter("INSESSIONID",
					OracleDbType.Raw));
				sessionId.Value = inSessionId.ToByteArray();

				OracleParameter getNextMessageId = command.Parameters.Add(new OracleParameter("INGETNEXTMESSAGEID",
					OracleDbType.Int32));
				getNextMessageId.Size = 22;
				if (inGetNextMessageId) getNextMessageId.Value = 1; else getNextMessageId.Value = 0;

				OracleParameter inQueueType = command.Parameters.Add(new OracleParameter("INQUEUETYPE",
					OracleDbType.Int32));
				inQueueType.Size = 22;
				// The enum is converted to its underlying int so that it can bind to the Int32
				// parameter.
				inQueueType.Value = Convert.ToInt32(mqt);

				OracleParameter outputConnection = command.Parameters.Add(new OracleParameter("OUTCONNECTION",
					OracleDbType.Varchar2));
				outputConnection.Direction = ParameterDirection.Output;
				outputConnection.Size = 8000;

				OracleParameter outputChannelName = command.Parameters.Add(new OracleParameter("OUTCHANNELNAME",
					OracleDbType.Varchar2));
				outputChannelName.Direction = ParameterDirection.Output;
				outputChannelName.Size = 8000;

				OracleParameter outputQueueManager = command.Parameters.Add(new OracleParameter("OUTQUEUEMANAGER",
					OracleDbType.Varchar2));
				outputQueueManager.Direction = ParameterDirection.Output;
				outputQueueManager.Size = 8000;

				OracleParameter outputQueueName = command.Parameters.Add(new OracleParameter("OUTQUEUENAME",
					OracleDbType.Varchar2));
				outputQueueName.Direction = ParameterDirection.Output;
				outputQueueName.Size = 8000;

				OracleParameter outputTransformList = command.Parameters.Add(new OracleParameter("OUTTRANSFORMLIST",
					OracleDbType.Varchar2));
				outputTransformList.Direction = ParameterDirection.Output;
				outputTransformList.Size = 8000;

				OracleParameter outputMessageId = command.Parameters.Add(new OracleParameter("OUTMESSAGEID",
					OracleDbType.Int32));
				outputMessageId.Size = 22;
				outputMessageId.Direction = ParameterDirection.Output;
				#endregion
				#region Execute and Return Values

				command.ExecuteNonQuery();

				outConnection = outputConnection.Value.ToString();
				outChannelName = outputChannelName.Value.ToString();
				outQueueManager = outputQueueManager.Value.ToString();
				outQueueName = outputQueueName.Value.ToString();
				outTransformList = outputTransformList.Value.ToString();
				// Converts only when the text is non-null and non-empty. For example, an empty
				// output leaves outMessageId at the -1 set above.
				if (outputMessageId.Value != null && outputMessageId.Value.ToString() != "") outMessageId = Convert.ToInt32(outputMessageId.Value.ToString());

				#endregion

			}
			catch (Exception ex)
			{
				throw new DocumentCommandsException(ex);
			}
			finally
			{
				inPersistence.CloseConnection();
			}
		}

        /// <summary>
        /// Fetches reverse-quote export details. It sends no session or queue type, only the
        /// next-message flag, and returns connection, channel, queue manager, queue name and
        /// message id.
        /// </summary>
        public static void GetReverseQuoteExportDetails(
            bool inGetNextMessageId, 
            ref string outConnection, ref string outChannelName, ref string outQueueManager, ref string outQueueName, ref int outMessageId, 
            OraclePersistence persistence)
        {
            // Only the four strings are reset here, so outMessageId keeps the caller's value until
            // the procedure returns.
            outConnection = null;
            outChannelName = null;
            outQueueManager = null;
            outQueueName = null;

            // The command is created from the opened connection before the try, so an open failure
            // escapes unwrapped.
            OracleCommand command = persistence.OpenConnection().CreateOracleCommand("BACKOFFICEINTEGRATION.GETRQEXPORTDETAILS");

            try
            {
                #region Set Command Parameters

                command.CommandType = CommandType.StoredProcedure;

                OracleParameter getNextMessageId = command.Parameters.Add(new OracleParameter("INGETNEXTMESSAGEID",
                    OracleDbType.Int32));
                getNextMessageId.Size = 22;
                // Maps the boolean to the Int32 flag: 1 for true, 0 for false.
                if (inGetNextMessageId) getNextMessageId.Value = 1; else getNextMessageId.Value = 0;

                OracleParameter outputConnection = command.Parameters.Add(new OracleParameter("OUTCONNECTION",
                    OracleDbType.Varchar2));
                outputConnection.Direction = ParameterDirection.Output;
                outputConnection.Size = 8000;

                OracleParameter outputChannelName = command.Parameters.Add(new OracleParameter("OUTCHANNELNAME",
                    OracleDbType.Varchar2));
                outputChannelName.Direction = ParameterDirection.Output;
                outputChannelName.Size = 8000;

                OracleParameter outputQueueManager = command.Parameters.Add(new OracleParameter("OUTQUEUEMANAGER",
                    OracleDbType.Varchar2));
                outputQueueManager.Direction = ParameterDirection.Output;
                outputQueueManager.Size = 8000;

                OracleParameter outputQueueName = command.Parameters.Add(new OracleParameter("OUTQUEUENAME",
                    OracleDbType.Varchar2));
                outputQueueName.Direction = ParameterDirection.Output;
                outputQueueName.Size = 8000;

                // OUTTRANSFORMLIST is bound as an output, but its value is not copied to any
                // caller variable.
                OracleParameter outputTransformList = command.Parameters.Add(new OracleParameter("OUTTRANSFORMLIST",
                    OracleDbType.Varchar2));
                outputTransformList.Direction = ParameterDirection.Output;
                outputTransformList.Size = 8000;

                OracleParameter outputMessageId = command.Parameters.Add(new OracleParameter("OUTMESSAGEID",
                    OracleDbType.Int32));
                outputMessageId.Size = 22;
                outputMessageId.Direction = ParameterDirection.Output;

                #endregion
                #region Execute and Return Values

                // Outputs are copied only after this succeeds, and any failure in execution or
                // conversion is wrapped below.
                command.ExecuteNonQuery();

                outConnection = outputConnection.Value.ToString();
                outChannelName = outputChannelName.Value.ToString();
                outQueueManager = outputQueueManager.Value.ToString();
                outQueueName = outputQueueName.Value.ToString();
                // Converted without a guard, so a value that does not parse ends in a
                // DocumentCommandsException.
                outMessageId = Convert.ToInt32(outputMessageId.Value.ToString());

                #endregion

            }
            catch (Exception ex)
            {
                throw new DocumentCommandsException(ex);
            }
            finally
            {
                persistence.CloseConnection();
            }

        }

        /// <summary>
        /// Fetches import queue details for a session and a message type identifier. It always
        /// sends the import queue type and returns four connection strings, with no message id.
        /// </summary>
        public static void GetImportDetails(Guid inSessionId, string inMessageTypeIdentifier, ref string outConnection, ref string outChannelName, ref string outQueueManager, ref string outQueueName, OraclePersistence inPersistence)
        {
            // Resets the outputs so that a failed call leaves null strings in the caller's
            // variables.
            outConnection = null;
            outChannelName = null;
            outQueueManager = null;
            outQueueName = null;

            OracleCommand command = inPersistence.OpenConnection().CreateOracleCommand("BACKOFFICEINTEGRATION.GETIMPORTDETAILS");

            try
            {
                #region Set Command Parameters

                command.CommandType = CommandType.StoredProcedure;

                OracleParameter sessionId = command.Parameters.Add(new OracleParameter("INSESSIONID",
                    OracleDbType.Raw));
                // Sent as a 16-byte RAW in Guid.ToByteArray order, matching the export methods.
                sessionId.Value = inSessionId.ToByteArray();

                OracleParameter identifier = command.Parameters.Add(new OracleParameter("INMESSAGETYPEIDENTIFIER",
                   OracleDbType.Varchar2));
                // The identifier is passed as a Varchar2 exactly as given.
                identifier.Value = inMessageTypeIdentifier;

                OracleParameter inQueueType = command.Parameters.Add(new OracleParameter("INQUEUETYPE",
                    OracleDbType.Int32));
                inQueueType.Size = 22;
                // Hard-wires the import queue type. The overload below lets the caller choose.
                inQueueType.Value = MessageQueueTypeEnum.IMPORT;

                OracleParameter outputConnection = command.Parameters.Add(new OracleParameter("OUTCONNECTION",
                    OracleDbType.Varchar2));
                outputConnection.Direction = ParameterDirection.Output;
                outputConnection.Size = 8000;

                OracleParameter outputChannelName = command.Parameters.Add(new OracleParameter("OUTCHANNELNAME",
                    OracleDbType.Varchar2));
                outputChannelName.Direction = ParameterDirection.Output;
                outputChannelName.Size = 8000;

                OracleParameter outputQueueManager = command.Parameters.Add(new OracleParameter("OUTQUEUEMANAGER",
                    OracleDbType.Varchar2));
                outputQueueManager.Direction = ParameterDirection.Output;
                outputQueueManager.Size = 8000;

                OracleParameter outputQueueName = command.Parameters.Add(new OracleParameter("OUTQUEUENAME",
                    OracleDbType.Varchar2));
                outputQueueName.Direction = ParameterDirection.Output;
                outputQueueName.Size = 8000;

                #endregion
                #region Execute and Return Values

                // The four outputs are read only after a successful execution.
                command.ExecuteNonQuery();

                outConnection = outputConnection.Value.ToString();
                outChannelName = outputChannelName.Value.ToString();
                outQueueManager = outputQueueManager.Value.ToString();
                outQueueName = outputQueueName.Value.ToString();

                #endregion

            }
            catch (Exception ex)
            {
                throw new DocumentCommandsException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

		/// <summary>
		/// Same as the import overload above, but the queue type comes from the caller, and the
		/// command is built on the underlying OracleConnection.
		/// </summary>
		public static void GetImportDetails(Guid inSessionId, string inMessageTypeIdentifier, ref string outConnection, ref string outChannelName, ref string outQueueManager, ref string outQueueName, OraclePersistence inPersistence, MessageQueueTypeEnum mqt)
		{
			// Reset first, so any failure leaves null strings for the caller.
			outConnection = null;
			outChannelName = null;
			outQueueManager = null;
			outQueueName = null;

			OracleCommand command = new OracleCommand("BACKOFFICEINTEGRATION.GETIMPORTDETAILS", inPersistence.OpenConnection().OracleConnection);

			try
			{
				#region Set Command Parameters

				command.CommandType = CommandType.StoredProcedure;

				OracleParameter sessionId = command.Parameters.Add(new OracleParameter("INSESSIONID",
					OracleDbType.Raw));
				sessionId.Value = inSessionId.ToByteArray();

				OracleParameter identifier = command.Parameters.Add(new OracleParameter("INMESSAGETYPEIDENTIFIER",
				   OracleDbType.Varchar2));
				identifier.Value = inMessageTypeIdentifier;

				OracleParameter inQueueType = command.Parameters.Add(new OracleParameter("INQUEUETYPE",
					OracleDbType.Int32));
				inQueueType.Size = 22;
				// The enum is converted to its underlying int for the Int32 parameter.
				inQueueType.Value = Convert.ToInt32(mqt);

				OracleParameter outputConnection = command.Parameters.Add(new OracleParameter("OUTCONNECTION",
					OracleDbType.Varchar2));
				outputConnection.Direction = ParameterDirection.Output;
				outputConnection.Size = 8000;

				OracleParameter outputChannelName = command.Parameters.Add(new OracleParameter("OUTCHANNELNAME",
					OracleDbType.Varchar2));
				outputChannelName.Direction = ParameterDirection.Output;
				outputChannelName.Size = 8000;

				OracleParameter outputQueueManager = command.Parameters.Add(new OracleParameter("OUTQUEUEMANAGER",
					OracleDbType.Varchar2));
				outputQueueManager.Direction = ParameterDirection.Output;
				outputQueueManager.Size = 8000;

				OracleParameter outputQueueName = command.Parameters.Add(new OracleParameter("OUTQUEUENAME",
					OracleDbType.Varchar2));
				outputQueueName.Direction = ParameterDirection.Output;
				outputQueueName.Size = 8000;

				#endregion
				#region Execute and Return Values

				// The outputs are copied only after this returns. Any failure goes to the wrapping
				// catch.
				command.ExecuteNonQuery();

				outConnection = outputConnection.Value.ToString();
				outChannelName = outputChannelName.Value.ToString();
				outQueueManager = outputQueueManager.Value.ToString();
				outQueueName = outputQueueName.Value.ToString();

				#endregion

			}
			catch (Exception ex)
			{
				throw new DocumentCommandsException(ex);
			}
			finally
			{
				inPersistence.CloseConnection();
			}
		}

		/// <summary>
		/// Reads the rule group list for a session and rule type. The out string is null when the
		/// procedure returns a database NULL, and otherwise holds the procedure's text.
		/// </summary>
		public static void GetCompanyRuleGroups(Guid inSessionId, int inRuleType, out string outRuleGroupList, OraclePersistence inPersistence)
        {
            // Assigned up front because an out parameter must be set before any normal return.
            outRuleGroupList = null;

            OracleCommand command = new OracleCommand("BACKOFFICEINTEGRATION.GETCOMPANYRULEGROUPS", inPersistence.OpenConnection().OracleConnection);

            try
            {
                #region Set Command Parameters

                command.CommandType = CommandType.StoredProcedure;

                OracleParameter sessionId = command.Parameters.Add(new OracleParameter("INSESSIONID",
                    OracleDbType.Raw));
                sessionId.Value = inSessionId.ToByteArray();

                OracleParameter outRuleType = command.Parameters.Add(new OracleParameter("INRULETYPE",
                    OracleDbType.Int32));
                // Binds the rule type as an input value, despite the variable's name.
                outRuleType.Value = inRuleType;

                OracleParameter outputRuleGroupList = command.Parameters.Add(new OracleParameter("OUTRULEGROUPLIST",
                    OracleDbType.Varchar2));
                outputRuleGroupList.Direction = ParameterDirection.Output;
                // The output buffer is sized 8000, the same as the queue-detail outputs.
                outputRuleGroupList.Size = 8000;

                #endregion
                #region Execute and Return Values

                command.ExecuteNonQuery();

                // Maps a database NULL to a C# null instead of converting it to text. The cast to
                // OracleString throws if the provider returns another type, and the catch then
                // wraps that exception.
                if (((OracleString)outputRuleGroupList.Value) == OracleString.Null)
                {
                    outRuleGroupList = null;
                }
                else
                {
                    outRuleGroupList = outputRuleGroupList.Value.ToString();
                }

                #endregion

            }
            catch (Exception ex)
            {
                throw new DocumentCommandsException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// A function to get the OBID of a Bus Role entity based on a Terminal ID.
        /// </summary>
        /// <param name="inCreatorSiteID">The terminal ID of the session creator.</param>
        /// <returns>An Garvidor Enterprise Entity (AEE) BusRole object.</returns>
        public static Entity GetBusRoleFromCreatorSiteID(OraclePersistence inPersistence, string inCreatorSiteID)
        {
            // Resolves a bus role in two steps: a procedure maps the terminal identifier to an
            // OBID, then an entity Search loads that OBID, and exactly one row must come back.
            // Both steps run while the connection opened here is still open.
            OracleCommand command = new OracleCommand("DOCUMENTCOMMANDS_NET.getobidforterminalid", inPersistence.OpenConnection().OracleConnection);

            try
            {
                // new Guid() equals Guid.Empty, and this value is replaced after the procedure
                // runs.
                Guid busRoleObid = new Guid();
                AeeBusRole foundRole = null;

                #region Set Command Parameters

                command.CommandType = CommandType.StoredProcedure;

                OracleParameter creatorSiteId = command.Parameters.Add(new OracleParameter("inCreatorSiteID",
                    OracleDbType.Varchar2));
                creatorSiteId.Value = inCreatorSiteID;

                OracleParameter outputObid = command.Parameters.Add(new OracleParameter("outOBID",
                    OracleDbType.Raw));
                outputObid.Direction = ParameterDirection.Output;
                // Sized 16 bytes so the RAW output holds exactly one Guid.
                outputObid.Size = 16;

                #endregion
                #region Execute and Return Values

                command.ExecuteNonQuery();

                // A null output becomes Guid.Empty. Otherwise the 16 bytes are turned back into a
                // Guid. The search below runs with the result either way.
                busRoleObid = ((INullable)outputObid.Value).IsNull ? Guid.Empty : new Guid(((OracleBinary)outputObid.Value).Value);
                #endregion
                #region Load New Entity

                // Looks up AeeBusRole by OBID, binding the Guid bytes to :OBID in the same byte
                // order used to read them.
                EntityList results = inPersistence.Search("OBID = :OBID", null, typeof(AeeBusRole), new string[] { }, new string[] { "OBID" }, new object[] { busRoleObid.ToByteArray() }, 0);

                // Requires exactly one row. For example, two matches give the message "Expected 1,
                // received 2", and a null result is reported as 0.
                if (results == null || results.Count != 1) throw new DocumentCommandsException(
                    String.Format("Invalid Number of BusRole Records Found.  Expected 1, received {0}", results == null ? 0 : results.Count));

                // The as-cast returns null rather than throwing if the row is not an AeeBusRole,
                // and that null would be returned as the Entity.
                foundRole = results[0] as AeeBusRole;

                #endregion

                return foundRole;
            }
            catch (Exception ex)
            {
                // This also catches the count exception thrown above, so callers receive a
                // DocumentCommandsException that wraps another DocumentCommandsException.
                throw new DocumentCommandsException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Runs a stored procedure that takes one NVarchar2 input, named by the caller, and returns
        /// a CLOB in outResponseData. Each line of that CLOB becomes one entry in the returned
        /// list. All three public Search methods below delegate here.
        /// </summary>
        private static List<string> SearchWithStoredProc(OraclePersistence persistence, string spName, string parameterName, string parameterValue)
        {
            // Created before the query, so the method returns an empty list, not null, when
            // nothing is found.
            List<string> resultKeys = new List<string>();
            // Stays null when the procedure returns a NULL CLOB, and the parsing step then skips
            // it.
            string clobValue = null;

            try
            {
                // Unlike the other methods, OpenConnection runs inside the try, so an open failure
                // is wrapped too. The using disposes the command before the finally closes the
                // connection.
                using (OracleCommand command = persistence.OpenConnection().CreateOracleCommand(spName))
                {
                    #region Set Command Parameters

                    command.CommandType = CommandType.StoredProcedure;

                    OracleParameter paramSearchValue = command.Parameters.Add(new OracleParameter(parameterName,
                        OracleDbType.NVarchar2));
                    paramSearchValue.Value = parameterValue;

                    OracleParameter responseData = command.Parameters.Add(new OracleParameter("outResponseData",
                        OracleDbType.Clob));
                    // The CLOB output gets no size, unlike the varchar outputs elsewhere in this
                    // class.
                    responseData.Direction = ParameterDirection.Output;                    

                    #endregion
                    #region Execute and Return Values

                    command.ExecuteNonQuery();

                    if (!((INullable)responseData.Value).IsNull)
                    {
                        OracleClob clob = (OracleClob)responseData.Value;
                        // The CLOB content is copied into a string here, inside the using and
                        // before the finally closes the connection, so the parsing below works on
                        // the string alone.
                        clobValue = clob.Value;
                    }

                    #endregion
                }
            }
            catch (Exception ex)
            {
                throw new DocumentCommandsException(ex);
            }
            finally
            {
                persistence.CloseConnection();
            }

            // Parsing happens after the connection is closed. A null or empty response yields an
            // empty list.
            if (!string.IsNullOrEmpty(clobValue))
            {
                using (StringReader reader = new StringReader(clobValue))
                {
                    string aLine = null;
                    // ReadLine splits on \n, \r or \r\n. For example, "A\r\nB\n" gives "A" and "B"
                    // with no trailing empty entry, while "A\n\nB" gives "A", "", "B".
                    while ((aLine = reader.ReadLine()) != null)
                    {
                        resultKeys.Add(aLine);
                    }
                }
            }

            return resultKeys;
        }

        /// <summary>
        /// Perform a stored procedure search using the passed VIN
        /// </summary>
        /// <param name="persistence"></param>
        /// <param name="VIN"></param>
        /// <returns></returns>
        public static List<string> SearchByVIN(OraclePersistence persistence, string VIN)
        {
            // Binds the VIN to inVIN and returns one entry per line of the response.
            return SearchWithStoredProc(persistence, "DOCUMENTCOMMANDS_NET.SearchByVIN", "inVIN", VIN);
        }

        /// <summary>
        /// Performs a Stored Procedure search using the passed Claim Reference
        /// </summary>
        /// <param name="persistence"></param>
        /// <param name="claimReference"></param>
        /// <returns></returns>        
        public static List<string> SearchByClaimReference(OraclePersistence persistence, string claimReference)
        {
            // Binds the claim reference to inClaimReference. The result has the same line-per-key
            // shape as the other searches.
            return SearchWithStoredProc(persistence, "DOCUMENTCOMMANDS_NET.searchbyclaimreference", "inClaimReference", claimReference);
        }

        /// <summary>
        /// Performs a Stored Procedure search using the passed Registration Number
        /// </summary>
        /// <param name="persistence"></param>
        /// <param name="regNumber"></param>
        /// <returns></returns>        
        public static List<string> SearchByRegNumber(OraclePersistence persistence, string regNumber)
        {
            // Binds the registration number to a parameter named inregistration. The procedure
            // name is passed in lower case, as in the claim-reference search.
            return SearchWithStoredProc(persistence, "DOCUMENTCOMMANDS_NET.searchbyregnumber", "inregistration", regNumber);
        }
    }
}
