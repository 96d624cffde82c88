/*
 * Serves back-office get and put requests by sending each message type either to a plugin service
 * found from the type name or to message queues whose details come from DocumentCommands. GetData
 * tries to create a synchronous plugin first. Without one, it looks up export queue details for
 * the type and then builds a ping reply, builds a subscriber list, or reads the next matching
 * queued message, deleting an acknowledged one along the way. PutData also tries a plugin first;
 * otherwise it looks up import queue details, validates the envelope, puts it on the queue and
 * writes a log record. ValidateMessageEnvelope stores the reference, assessment number and
 * originator on the instance, and PutData's logging and LogBridgeException read them later, so
 * results are reported through numeric error codes and those three properties carry state between
 * calls on one instance.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Diagnostics;
using System.Configuration;

using Garvidor.Common;
using Garvidor.Common.Configuration;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.MessageQueue;
using Garvidor.Enterprise.Persistence;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Architectural;

namespace Garvidor.Enterprise.BackOffice
{
    /// <summary>
    /// BackOffice GetPutData
    /// </summary>
    public class GetPutData 
	{
        #region Constants
        /// <summary>
        /// Used as the event source name for every event log write in this class, including the
        /// source that GetAssessmentData may create before writing its queue-depth warning.
        /// </summary>
        private const string APPLICATION_NAME = "LorbeRex";
        /// <summary>
        /// Set from the first MsgData/Header/Reference by ValidateMessageEnvelope and read by the
        /// put log entry and LogBridgeException; it is never reset, so an envelope without that
        /// element leaves the value from an earlier call on the same instance.
        /// </summary>
        private string BOIReference {get;set;}
        /// <summary>
        /// Filled from the header AssessmentNumber, or from Body/Assessment/AssessmentNumber when
        /// still empty; together with BOIReference it decides whether LogBridgeException writes
        /// anything, and like BOIReference it is never cleared between calls.
        /// </summary>
        private string AssessmentNumber { get; set; }
        /// <summary>
        /// Filled the same way as AssessmentNumber: header Originator first, then
        /// Body/Assessment/Originator only while the property is still null or empty.
        /// </summary>
        private string Originator { get; set; }
        #endregion Constants

		#region GetData

		/// <summary>
		/// GetData request
		/// </summary>
		/// <remarks>IBackOffice.GetData</remarks>
		public GetDataResult GetData(
			Guid SessionID,
			String    			sServerName,
			CredentialsInfo 	Credentials,
			String MessageTypeIdentifier,
			String MessageEnvelope,
			int MessageAckId,
            OraclePersistence Persistence)
        {
            // These are ref targets for DocumentCommands.GetExportDetails. They start as empty
            // strings because an empty queueManager or queueName after the lookup is how this
            // method detects a missing configuration.
            String connectionString = "";
			String channelName = "";
			String queueManager = "";
			String queueName = "";
			String transformList = "";
            int exportFormatId = 0;
            AxTrace.TraceEnter();

		    // ErrorCode 0 means success throughout this method; each later stage runs only while
		    // it is still 0, and the first failing stage decides the code returned.
		    GetDataResult result = new GetDataResult();
		    result.ErrorCode = 0;
            // Check for synchronous web service call
            bool Synchronous = false;
            // A plugin is tried first for every type. Any creation failure yields null and sends
            // the call down the queue path, while a type that does get a plugin never reaches the
            // export queue lookup.
            ILorbeRexService syncService = GetSynchronousServiceInstance(MessageTypeIdentifier);
            if (syncService != null)
                Synchronous = true;

            // Call procedure to determine export queue details for insert of ping/data requests & get response messages ready for the back office
            // Don't bother if this is a synchronous call as call will return immediately.
            if (!Synchronous)
            {
                try 
                {
                    // Each case chooses which queue type to look up for the request; the lookup
                    // fills the six ref values that GetAssessmentData later uses to open the
                    // queue.
                    switch (MessageTypeIdentifier)
                    {
                        case "MSGTYPE_PING":
                            DocumentCommands.GetExportDetails(
                                SessionID,
                                false, ref connectionString, ref channelName, ref queueManager,
                                ref queueName, ref transformList, ref exportFormatId, Persistence,
                                MessageQueueTypeEnum.ImportExport);

                            // For ping, ImportExport is tried first and Export is the fallback
                            // when ImportExport left the manager or the name empty, for example
                            // for a session configured with only an export queue.
                            if (queueManager == "" || queueName == "")
                            {
                                DocumentCommands.GetExportDetails(
                                    SessionID,
                                    false, ref connectionString, ref channelName, ref queueManager,
                                    ref queueName, ref transformList, ref exportFormatId, Persistence,
                                    MessageQueueTypeEnum.Export);
                            }

                            break;
                        // Subscriber data is read from the database, not from a queue, so
                        // placeholder non-empty values let this type pass the empty-queue check
                        // further down.
                        case "MSGTYPE_AUDAINVOICE_SUBSCRIBERS":
                            queueManager = "NA";
                            queueName = "NA";
                            break;
                        case "MSGTYPE_INVOICE_RESPONSE":
                        case "MSGTYPE_INVOICE_CONF":
                            DocumentCommands.GetExportDetails(
                                SessionID,
                                false, ref connectionString, ref channelName, ref queueManager,
                                ref queueName, ref transformList, ref exportFormatId, Persistence,
                                MessageQueueTypeEnum.Export);
                            break;
                        case "MSGTYPE_BILLABLE_TICKETS":
                            DocumentCommands.GetExportDetails(
                                SessionID,
                                false, ref connectionString, ref channelName, ref queueManager,
                                ref queueName, ref transformList, ref exportFormatId, Persistence,
                                MessageQueueTypeEnum.BillableTickets);
                            break;
                        // Any type not named above uses the ImportExport lookup, but types
                        // prefixed MSGTYPE_S_ skip it; their queue fields stay empty and they end
                        // with 4099 below unless a plugin already handled them.
                        default:

                            // Service plugin type call
                            if (!MessageTypeIdentifier.StartsWith("MSGTYPE_S_"))
                            {
                                DocumentCommands.GetExportDetails(
                                    SessionID,
                                    false, ref connectionString, ref channelName, ref queueManager,
                                    ref queueName, ref transformList, ref exportFormatId, Persistence,
                                    MessageQueueTypeEnum.ImportExport);
                            }

                            break;
                    }


				    AxTrace.TraceMessage(transformList);
				}
                catch(Exception e)
                {
                    // A lookup failure sets 4099 and the ERROR type, which makes the whole
                    // dispatch below skip; the exception message is kept in AdditionalInfo
                    // alongside the session id.
                    AxTrace.TraceException(e);
				    result.ErrorCode = 4099;
				    result.MessageTypeIdentifier = "ERROR";
				    result.ErrorMessage = ERRORCODE.BOI_NOT_CONFIGURED.ToString();
				    result.AdditionalInfo = "Exception getting export details for session id " + SessionID + " , Exception details: " + e.Message;

                    EventLogWriter.WriteToApplicationLog(SessionID, APPLICATION_NAME, e, EventLogEntryType.Error, 3);
                }
            }

		    // Set before the checks so the error results built in this method carry an empty
		    // envelope; results from the helper methods replace this object entirely.
		    result.MessageEnvelope = "";
            if (result.ErrorCode == 0)
            {

                // Only for non synchronous
                if (!Synchronous)
                {
                    // Reached with empty values when the lookup ran but found nothing configured,
                    // or when the default case above skipped the lookup for a MSGTYPE_S_ type.
                    if (queueManager == "" || queueName == "")
                    {
                        result.ErrorCode = 4099;
                        result.ErrorMessage = ERRORCODE.BOI_NOT_CONFIGURED.ToString() + " No queue details can be found for this ID";
                    }
                    else
                    {
                        // Enum.IsDefined with a string matches member names exactly and is
                        // case-sensitive, so only an identifier spelled exactly like an enum
                        // member reaches the switch.
                        if (Enum.IsDefined(typeof(MessageEnvelope.MSGTYPE_IDENTIFIER), MessageTypeIdentifier))
                        {
                            MessageEnvelope.MSGTYPE_IDENTIFIER msgType = (MessageEnvelope.MSGTYPE_IDENTIFIER)Enum.Parse(typeof(MessageEnvelope.MSGTYPE_IDENTIFIER), MessageTypeIdentifier, true);

                            // Defined types that this method does not serve, such as the mail
                            // types handled only by PutData, fall to the default case and get
                            // 4104.
                            switch (msgType)
                            {
                                case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_PING:
                                    // Ping does not use the queue details looked up above; they
                                    // only had to be non-empty to get this far.
                                    result = this.GetPingData();
                                    break;
                                case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_AUDAINVOICE_SUBSCRIBERS:
                                    // Reads subscriber data for the session from the database; the
                                    // placeholder queue values set earlier are not used.
                                    result = this.GetSubscriberData(SessionID, Persistence);
                                    break;
                                case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_ANY:
                                case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_ASSESSMENT:
                                case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_CONF:
                                case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_IMAGE:
                                case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_INVOICE_RESPONSE:
                                case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_INVOICE_CONF:
                                case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_BILLABLE_TICKETS:
                                    // For these types the next message is read from the export
                                    // queue; MessageAckId 0 means the caller acknowledges nothing,
                                    // and a non-zero value must match the head candidate.
                                    result = this.GetAssessmentData(
                                        msgType,
                                        MessageAckId,
                                        connectionString,
                                        channelName,
                                        queueManager,
                                        queueName,
                                        transformList);
                                    break;
                                default:
                                    AxTrace.Trace("Invalid MessageTypeIdentifier '" + MessageTypeIdentifier + "'");
                                    result.ErrorCode = 4104;
                                    result.ErrorMessage = ERRORCODE.BOI_MESSAGETYPE_INVALID.ToString() + " Invalid MessageTypeIdentifier '" + MessageTypeIdentifier + "'";
                                    result.MessageTypeIdentifier = ERRORCODE.BOI_MESSAGETYPE_INVALID.ToString();
                                    break;
                            }
                        }
                        else
                        {
                            // A name outside the enum gets 4102, which keeps it apart from 4104
                            // for a known type that this method does not serve.
                            AxTrace.Trace("Unknown MessageTypeIdentifier '" + MessageTypeIdentifier + "'");
                            result.ErrorCode = 4102;
                            result.ErrorMessage = ERRORCODE.BOI_MESSAGETYPE_UNKNOWN.ToString() + " Unknown MessageTypeIdentifier '" + MessageTypeIdentifier + "'";
                        }
                    }
                }
                else if (Synchronous)
                {
                    // Validate the message envelope against the message type and pass the message body portion to the service object
                    try
                {
                    String messageHeader;
                    String messageBody;
                    // The plugin receives only the inner XML of Header and Body, never the full
                    // envelope; when validation fails, its error result is returned and the plugin
                    // is not called.
                    result = this.ValidateMessageEnvelope(
                            SessionID,
                            MessageTypeIdentifier,
                            MessageEnvelope, Persistence,
                            out messageHeader,
                            out messageBody);

                        if (result.ErrorCode == 0)
                        {
                            // The plugin's result replaces the validation result entirely,
                            // including its error code and message type.
                            result = syncService.GetData(
                                SessionID,
                                MessageTypeIdentifier,
                                messageHeader,
                                messageBody,
                                MessageAckId, Persistence);
                        }
                }
                catch (Exception ex)
                {
                    // The full envelope and exception text go into ErrorMessage and the trace, so
                    // this message grows with the size of the envelope.
                    string message = String.Format("Exception {2} processing synchronous service call for message type {0} - {1}", MessageTypeIdentifier, MessageEnvelope, ex.ToString());

                    AxTrace.Trace(message);

                    result.ErrorCode = 4353;
                    result.ErrorMessage = message;

                        EventLogWriter.WriteToApplicationLog(SessionID, APPLICATION_NAME, ex, EventLogEntryType.Error, 4);
                }

            }
            }
            AxTrace.TraceExit();
            return result;
        }

        /// <summary>
        /// Parses an envelope whose root is MsgData with Header and Body children and returns their
        /// inner XML through the out parameters. Checks run in the order Header, MsgTypeIdentifier,
        /// Body; the first missing element sets 4353, AdditionalInfo names it, and later elements
        /// are not examined. Reference, assessment number and originator are stored on the instance
        /// as a side effect.
        /// </summary>
        private GetDataResult ValidateMessageEnvelope(
            Guid sessionID,
            String messageTypeIdentifier,
            String messageEnvelope,
            OraclePersistence persistence,
            out String messageHeader,
            out String messageBody)
        {
            GetDataResult result = new GetDataResult();
            // Both out values start as null, so a caller sees null whenever a check fails or
            // parsing throws.
            messageHeader = null;
            messageBody = null;

            try
            {
                // The string is parsed as a complete document, so text that is not well-formed XML
                // throws here and is handled by the catch below.
                using (XmlTextReader textReader = new XmlTextReader(
                    messageEnvelope, XmlNodeType.Document, null))
                {
                    // With no resolver, external DTDs or entities referenced by the envelope are
                    // not fetched while it is parsed.
                    textReader.XmlResolver = null;

                    // validate the message envelope and select the specific bits
                    XPathDocument xpath = new XPathDocument(textReader);
                    XPathNavigator xpathNavigator = xpath.CreateNavigator();
                    XPathNodeIterator xpathNodeIter;

                    // locate the message header
                    xpathNodeIter = xpathNavigator.Select("MsgData/Header");
                    // The paths are relative to the document root, so the root element must be
                    // named MsgData; an envelope with a root named Message, for example, fails at
                    // this check.
                    if(!xpathNodeIter.MoveNext())
                    {
                        result.ErrorCode = 4353;
                        // ErrorMessage holds only the digits of the code; the readable detail goes
                        // into AdditionalInfo.
                        result.ErrorMessage = result.ErrorCode.ToString();
                        result.AdditionalInfo = "MsgData/Header does not exist";
                    }
                    else
                    {
                        // InnerXml leaves out the Header tag itself, so the plugin gets only the
                        // header's children.
                        messageHeader = xpathNodeIter.Current.InnerXml;

                        xpathNodeIter = xpathNavigator.Select("MsgData/Header/Reference");
                        // Only the first Reference match is used; if the element is missing, the
                        // property keeps whatever it already held.
                        if (xpathNodeIter.MoveNext())
                            BOIReference = xpathNodeIter.Current.Value;
                        
                        xpathNodeIter = xpathNavigator.Select("MsgData/Header/AssessmentNumber");
                        if (xpathNodeIter.MoveNext())
                            AssessmentNumber = xpathNodeIter.Current.Value;

                        // Handle cases where still using body descriptor but now have non mandatory assessment/invoice numbers from AuditBridge callback items e.g. MargedPartsKeys
                        if (string.IsNullOrEmpty(AssessmentNumber))
                        {
                            // The body location is consulted only when the header produced
                            // nothing, so a header value always wins over the body one.
                            xpathNodeIter = xpathNavigator.Select("MsgData/Body/Assessment/AssessmentNumber");
                            if (xpathNodeIter.MoveNext())
                                AssessmentNumber = xpathNodeIter.Current.Value;
                        }
                            
                        xpathNodeIter = xpathNavigator.Select("MsgData/Header/Originator");
                        if (xpathNodeIter.MoveNext())
                            Originator = xpathNodeIter.Current.Value;
                        
                        // Handle cases where still using body descriptor but now have non mandatory assessment/invoice numbers from AuditBridge callback items e.g. PricedIn
                        if (string.IsNullOrEmpty(Originator))
                        {
                            xpathNodeIter = xpathNavigator.Select("MsgData/Body/Assessment/Originator");
                            if (xpathNodeIter.MoveNext())
                                Originator = xpathNodeIter.Current.Value;
                        }
         
                        // validate the message type
                        xpathNodeIter = xpathNavigator.Select("MsgData/Header/MsgTypeIdentifier");
                        // Only the presence of MsgTypeIdentifier is checked here; its text is not
                        // read.
                        if(!xpathNodeIter.MoveNext())
                        {
                            result.ErrorCode = 4353;
                            result.ErrorMessage = result.ErrorCode.ToString();
                            result.AdditionalInfo = "MsgData/Header/MsgTypeIdentifier does not exist";
                        }
                        else
                        {
                            // select the body element
                            xpathNodeIter = xpathNavigator.Select("MsgData/Body");
                            // A present but empty Body passes and gives an empty string, which
                            // differs from the null returned when Body is missing.
                            if(!xpathNodeIter.MoveNext())
                            {
                                result.ErrorCode = 4353;
                                result.ErrorMessage = result.ErrorCode.ToString();
                                result.AdditionalInfo = "MsgData/Body does not exist";
                            }
                            else
                            {
                                // read the message body
                                messageBody = xpathNodeIter.Current.InnerXml;
                            }
                        }
                    }

                    textReader.Close();
                }
            }
            catch ( Exception ex)
            {
                // Any exception, including malformed XML, becomes 4353 with the full exception
                // text in AdditionalInfo, so callers receive a result rather than an exception.
                result.ErrorCode = 4353;
                result.ErrorMessage = result.ErrorCode.ToString();
                result.AdditionalInfo = ex.ToString();

                EventLogWriter.WriteToApplicationLog(sessionID, APPLICATION_NAME, ex, EventLogEntryType.Error, 5);
            }
            return result;
        }

		/// <summary>
		/// Get synchronous service instance
		/// </summary>
		/// <returns>ILorbeRexService instance or null</returns>
		private ILorbeRexService GetSynchronousServiceInstance(
		    String MessageTypeIdentifier)
		{
			// build up the name of the assembly containing the chosen class
			String assemblyName = string.Format("LorbeRex.ServicePlugin.{0}", MessageTypeIdentifier);

            // attempt to create the instance
            try
            {

                // The name is a fixed prefix followed by the raw identifier, so a type named
                // MSGTYPE_S_X looks for a plugin ending in .MSGTYPE_S_X.
                ILorbeRexService backOfficeService =
                    ConfigManager.CreateInstance<ILorbeRexService>(assemblyName);

                return backOfficeService;
            }
            catch
            {
                // Any creation failure yields null, which GetData treats as "use the queue path",
                // so to callers a plugin that fails to load looks the same as one that does not
                // exist.
                return null;
            }
        }

        /// <summary>
        /// Same lookup as GetSynchronousServiceInstance but for the put interface, so one type can
        /// have a get plugin, a put plugin, both, or neither.
        /// </summary>
        private ILorbeRexPutDataService GetSynchronousPutDataServiceInstance(
            String MessageTypeIdentifier)
        {
            // build up the name of the assembly containing the chosen class
            String assemblyName = string.Format("LorbeRex.ServicePlugin.{0}", MessageTypeIdentifier);

            // attempt to create the instance
            try
            {
                ILorbeRexPutDataService backOfficeService =
                    ConfigManager.CreateInstance<ILorbeRexPutDataService>(assemblyName);

                return backOfficeService;
            }
            catch
            {
                return null;
            }
        }

		#endregion GetData

		#region PutData

		/// <summary>
		/// PutData request
		/// </summary>
		/// <remarks>IBackOffice.PutData</remarks>
		public PutDataResult PutData(
   			Guid SessionID,
			String    			sServerName,
			CredentialsInfo 	Credentials,
			String MessageTypeIdentifier,
			String MessageEnvelope,
            OraclePersistence Persistence)
		{
            // These are ref targets for DocumentCommands.GetImportDetails; empty values after the
            // lookup mean the queue is not configured.
            String connectionString = "";
            String channelName = "";
            String queueManager = "";
            String queueName = "";

            // Becomes true only when the switch matches a handled type; it stays false for
            // undefined names and for defined types with no case below, which then get 4104.
            bool validity = false;
            MessageEnvelope.MSGTYPE_IDENTIFIER msgType = Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_PING;
            AxTrace.TraceEnter();

			PutDataResult result = new PutDataResult();
			result.ErrorCode = 0;

            // Synchronous
            ILorbeRexPutDataService syncService = GetSynchronousPutDataServiceInstance(MessageTypeIdentifier);
            // With a put plugin, the plugin receives the whole envelope without validation, and
            // none of the queue or logging steps below run.
            if (syncService != null)
            {
                try
                {
                    result = syncService.PutData(
                           SessionID,
                            sServerName,
                            Credentials,
                            MessageTypeIdentifier,
                            MessageEnvelope, Persistence);
                }
                catch (Exception ex)
                {
                    string message = String.Format("Exception {2} processing synchronous service call for message type {0} - {1}", MessageTypeIdentifier, MessageEnvelope, ex.ToString());
                    AxTrace.Trace(message);
                    result.ErrorCode = 4353;
                    result.ErrorMessage = message;

                    EventLogWriter.WriteToApplicationLog(SessionID, APPLICATION_NAME, ex, EventLogEntryType.Error, 4);
                }
            }

            // Only for non synchronous calls
            else
            {
                // The same exact-name, case-sensitive check as in GetData; an undefined name skips
                // the switch entirely and ends with 4104 through validity.
                if (Enum.IsDefined(typeof(MessageEnvelope.MSGTYPE_IDENTIFIER), MessageTypeIdentifier))
                {
                    msgType = (MessageEnvelope.MSGTYPE_IDENTIFIER)Enum.Parse(typeof(MessageEnvelope.MSGTYPE_IDENTIFIER), MessageTypeIdentifier, true);
                    switch (msgType)
                    {
                        case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_PING:
                            DocumentCommands.GetImportDetails(
                                SessionID,
                                Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_MAIL.ToString(),
                                ref connectionString,
                                ref channelName,
                                ref queueManager,
                                ref queueName, Persistence,
                                MessageQueueTypeEnum.Import);
                            validity = true;	// no data so no validation
                            // Ping is answered with an echo and is excluded from the queue put
                            // below by the msgType check.
                            result = this.PutPingData(Credentials, MessageEnvelope);
                            break;

                        case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_MAIL:
                        case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_MAIL_EXT:
                        case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_IMAGE:
                        case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_MAIL_ADMIN:
                        case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_MAIL_INTADV:
                        case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_INVOICE_CREATEALTER:
                        case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_INVOICE_UPDATE:
						case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_INVOICE_ROLLBACK:
						case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_IND_INSTRMAIL_CB:
						case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_MAIL_SAXIF:
                        case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_MAIL_SUPPLEMENTARY_APPROVAL:
                        case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_BILLABLE_TICKETS:

                            // Set before the try, so an exception during lookup or validation
                            // still counts the type as handled and reports 4098 rather than 4104.
                            validity = true;
                            try
                            {

                            switch (msgType)
                            {
                                // The three invoice types share one invoice import configuration,
                                // looked up under the CREATEALTER name.
                                case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_INVOICE_CREATEALTER:
                                case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_INVOICE_UPDATE:
                                case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_INVOICE_ROLLBACK:
                                    DocumentCommands.GetImportDetails(
                                        SessionID,
                                        Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_INVOICE_CREATEALTER.ToString(),
                                        ref connectionString,
                                        ref channelName,
                                        ref queueManager,
                                        ref queueName,
                                        Persistence,
                                        MessageQueueTypeEnum.ImportInvoice);
                                    break;
                                case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_BILLABLE_TICKETS:
                                    DocumentCommands.GetImportDetails(
                                        SessionID,
                                        Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_BILLABLE_TICKETS.ToString(),
                                        ref connectionString,
                                        ref channelName,
                                        ref queueManager,
                                        ref queueName, Persistence,
                                        MessageQueueTypeEnum.BillableTickets);
                                    break;
                                // All other mail-like types, including IMAGE and SAXIF, use the
                                // MAIL import configuration.
                                default:
                                    DocumentCommands.GetImportDetails(
                                        SessionID,
                                        Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_MAIL.ToString(),
                                        ref connectionString,
                                        ref channelName,
                                        ref queueManager,
                                        ref queueName, Persistence,
                                        MessageQueueTypeEnum.Import);
                                    break;
                            }

                                // Missing queue configuration gives 4099, and the ErrorCode check
                                // below then skips the put.
                                if (queueName == "" || queueManager == "")
                                {
                                    result.ErrorCode = 4099;
                                    result.ErrorMessage = ERRORCODE.BOI_NOT_CONFIGURED.ToString() + " No queue details can be found for this ID and MessageTypeIdentifier";
                                }
                                else
                                {
								    // Invoice types are reset to 0 here and, being neither
								    // billable tickets nor images, still go through envelope
								    // validation below.
								    switch (msgType)
								    {
									    case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_INVOICE_CREATEALTER:
									    case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_INVOICE_UPDATE:
									    case Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_INVOICE_ROLLBACK:
                                            result.ErrorCode = 0;
										    break;
								    }

                                    // Billable tickets are queued without envelope validation.
                                    if (msgType == Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_BILLABLE_TICKETS)
                                    {
                                        result.ErrorCode = 0;
                                    }
									// Images do not require validation: all the message content is a base64 encoded PDF
                                    else if (msgType != Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_IMAGE)
                                    {
										    // validate the message content
                                            string msgHeader;
                                            string msgBody;

                                            // This call stores BOIReference, AssessmentNumber and
                                            // Originator, which the log entry written after a
                                            // successful put reads; the error code comes from the
                                            // Validate call that follows.
                                            this.ValidateMessageEnvelope(SessionID, msgType.ToString(), MessageEnvelope, Persistence,
                                                out msgHeader, out msgBody);

                                            // Validate's return value, cast to int, becomes the
                                            // result code, and any non-zero value stops the put;
                                            // it fills ErrorMessage and AdditionalData by ref.
                                            result.ErrorCode = (int)MessageImplMail.Validate(
											    MessageEnvelope,
											    ref result.ErrorMessage,
											    ref result.AdditionalData);
                                    }
								}
							}
							catch (Exception ex)
							{
                                AxTrace.TraceException(ex);
                                // 4098 marks an exception during lookup or validation; because the
                                // code is non-zero, the put is skipped.
                                result.ErrorCode = 4098;
                                result.ErrorMessage = ex.ToString();
                                result.AdditionalData = "Exception details: " + ex.Message;

                                EventLogWriter.WriteToApplicationLog(SessionID, APPLICATION_NAME, ex, EventLogEntryType.Error, 2);
							}
							break;	// match MSGTYPE's
					}
                }
                // Still false only when no case matched, so this overrides whatever code the
                // result held.
                if (!validity)
                {
                    result.ErrorCode = 4104;
                    result.ErrorMessage = ERRORCODE.BOI_MESSAGETYPE_INVALID.ToString();
                    result.AdditionalData = "Invalid PUT Message type: " + MessageTypeIdentifier;
                }
                // The put happens only on success and never for ping, whose reply was already
                // built.
                if ((result.ErrorCode == 0) && (msgType != Garvidor.Enterprise.BackOffice.MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_PING))
                {
                    MQConnection mqConnection = new MQConnection();
                    try
                    {
                        mqConnection = new MQConnection();
                        // The connection string is put together from the manager, the connection
                        // string and the channel returned by the import lookup.
                        mqConnection.Open(MQConnection.BuildConnectionStringFromParts(
                                queueManager, connectionString, channelName));

                        // The queue is opened for output only, as only a single put follows.
                        MQQueue destinationQueue = mqConnection.OpenQueue(queueName, MQQueueAccess.MQ_IO_OUTPUT);
                        MQItem msg = destinationQueue.NewMQItem();
                        msg.Message = MessageEnvelope;
                        // The whole envelope, header included, becomes the queued message.
                        msg.Put();

                        // Create log entry for reporting. Note that if reference is empty, the LorbeRex_Log_Details trigger will apply the Boi_reference_Seq
                        // so the record will still get written to LorbeRex_Log
                        try
                        {
                            // Logging failures are caught on their own so that a saved put still
                            // reports success even when the log entry cannot be written.
                            LorbeRexLog log = LorbeRexLogger.ReadLog(SessionID, AssessmentNumber, Originator, BOIReference, false);
                            // The log uses the database's time, not the local clock.
                            log.DateQueued = Persistence.DatabaseDateTime;
                            log.ImportedXML = MessageEnvelope;
                            Persistence.SaveEntity(log);
                        }
                        catch (Exception logEx)
                        {
                            EventLogWriter.WriteToApplicationLog(SessionID, APPLICATION_NAME, logEx, EventLogEntryType.Error, 0);
                        }

                    }
                    catch (MQException mqe)
                    {
                        // A positive reason code from the queue becomes the result code directly,
                        // otherwise 4103, so callers can receive codes outside this class's own
                        // set.
                        if (mqe.ReasonCode > 0)
                            result.ErrorCode = mqe.ReasonCode;
                        else
                            result.ErrorCode = 4103;

                        result.ErrorMessage = mqe.Message;

                        EventLogWriter.WriteToApplicationLog(SessionID, APPLICATION_NAME, mqe, EventLogEntryType.Error, 1);

                        // Records the failure text against the log entry, but only if an
                        // assessment number or reference is known.
                        this.LogBridgeException(mqe, SessionID, Persistence, MessageEnvelope);

                    }
                    catch (Exception e)
                    {
                        // Any other failure while opening the connection or the queue, or during
                        // the put, gives 4103.
                        result.ErrorCode = 4103;
                        result.ErrorMessage = e.Message;

                        EventLogWriter.WriteToApplicationLog(SessionID, APPLICATION_NAME, e, EventLogEntryType.Error, 2);

                        this.LogBridgeException(e, SessionID, Persistence, MessageEnvelope);
                    }
                    finally
                    {
                        // The connection is disposed on both success and failure.
                        if (mqConnection != null)
                        {
                            mqConnection.Dispose();
                        }
                    }
                }
			}
            AxTrace.TraceExit();
			return result;
		}

        /// <summary>
        /// Log This bridgeException
        /// </summary>
        /// <param name="mqe"></param>
        /// <param name="SessionID"></param>
        /// <param name="Persistence"></param>
        /// <param name="MessageEnvelope"></param>
        private void LogBridgeException(Exception mqe, Guid SessionID, OraclePersistence Persistence, String MessageEnvelope)
        {
            // Does nothing unless an assessment number or reference is set on the instance; for
            // billable tickets and images, which skip the envelope parse, these can only come from
            // an earlier call on the same instance.
            try
            {
                if (!string.IsNullOrEmpty(AssessmentNumber) || !string.IsNullOrEmpty(BOIReference) )
                {
                    LorbeRexLog log = LorbeRexLogger.ReadLog(SessionID, AssessmentNumber, Originator, BOIReference, false);
                    log.DateQueued = Persistence.DatabaseDateTime;
                    log.ImportedXML = MessageEnvelope;
                    // The full exception text, stack trace included, is stored on the log record.
                    log.LogText = mqe.ToString();
                    Persistence.SaveEntity(log);
                }
            }
            catch (Exception logEx)
            {
                // Errors while logging are swallowed here, so they never replace the original
                // error already set on the result.
                EventLogWriter.WriteToApplicationLog(SessionID, APPLICATION_NAME, logEx, EventLogEntryType.Error, 0);
            }
        }
		#endregion PutData

		#region Private Methods

		/// <summary>
		/// Reads one message for a type from the queue and can delete the previous one as an
		/// acknowledgement. Types other than ANY scan the queue, up to BOQueueIterationMax items,
		/// for messages of that type; ANY works from the queue head. With an ack, the first
		/// candidate must have that sequence number; it is deleted and the second is returned. For
		/// example, candidates 7 and 8 with ack 7 delete 7 and return 8, while ack 5 gives 4100 and
		/// deletes nothing.
		/// </summary>
		private GetDataResult GetAssessmentData(
			MessageEnvelope.MSGTYPE_IDENTIFIER messageTypeId,
			int MessageAckId,
			String ConnectionString,
			String ChannelName,
			String QueueManager,
			String QueueName,
			String TransformList)
		{
			GetDataResult result = new GetDataResult();
            MQConnection connection = new MQConnection();
			result.MessageTypeIdentifier = messageTypeId.ToString();

            // -1 means the scan is unlimited; only a positive BOQueueIterationMax caps it.
            int maxQueueIterations = -1;
            // Default event id used when BOEventID is not set.
            int queueDepthEventId = 2035;
            int origQueueDepth = 0;
            bool debugEvent = false;

            try
            {
                string maxIterAppSetting = null;
                string eventLog = null;
                string eventId = null;


                // The settings are parsed with int.Parse and bool.Parse, so a malformed value
                // throws and the whole call returns 4098.
                maxIterAppSetting = ConfigurationManager.AppSettings["BOQueueIterationMax"];
                eventLog = ConfigurationManager.AppSettings["BODebug"];
                eventId = ConfigurationManager.AppSettings["BOEventID"];


                if ((maxIterAppSetting != null) && (maxIterAppSetting.Length > 0))
                {
                    maxQueueIterations = int.Parse(maxIterAppSetting);
                }

                if ((eventId != null) && (eventId.Length > 0))
                {
                    queueDepthEventId = int.Parse(eventId);
                }

                if ((eventLog != null) && (eventLog.Length > 0))
                {
                    debugEvent = bool.Parse(eventLog);
                }

                // ANY skips the type scan and takes the queue head, whatever that message's type
                // is.
                bool useFirstFound = messageTypeId == MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_ANY;
                bool useAckSequence = MessageAckId != 0;

                MQMailItem message = null;
                MQMailItem ackMessage = null;
                int firstMessageId = 0;

                ArrayList messageTypeArrayList = null;
                connection.Open(
                    MQConnection.BuildConnectionStringFromParts(
                        QueueManager,
                        ConnectionString,
                        ChannelName));

                MQQueue backOfficeQueue =
                    connection.OpenQueue(
                        QueueName,
                        MQQueueAccess.MQ_IO_OUTPUT,
                        typeof(MQMailItem));

                // QueueDepth starts as the full queue count; for typed reads it is replaced by the
                // number of matches, which the scan limit caps.
                result.QueueDepth = origQueueDepth = backOfficeQueue.Count;
                if (!useFirstFound)
                {
                    messageTypeArrayList = new ArrayList();
                    int queueIterationCounter = 0;
                    foreach (MQMailItem msg in backOfficeQueue)
                    {
                        // Types are compared without regard to case.
                        if (string.Compare(msg.MessageType, messageTypeId.ToString(), true) == 0)
                        {
                                messageTypeArrayList.Add(msg);
                            }

                        queueIterationCounter = queueIterationCounter + 1;

                        // The counter counts every message scanned, not just matches; with a limit
                        // of 100 and all matches beyond position 100, none are found and the
                        // result is 4101.
                        if ((maxQueueIterations > 0) && (queueIterationCounter >= maxQueueIterations))
                        {
                            break;
                        }
                    }

                    result.QueueDepth = messageTypeArrayList.Count;
                }

                // The list is null only for ANY, so this branch reads straight from the queue.
                if (messageTypeArrayList == null)
                {
                    int queueIterationCounter = 0;
                    foreach (MQMailItem msg in backOfficeQueue)
                    {
                            // Each item becomes the candidate in turn: without an ack the loop
                            // stops at the first; with an ack it checks the first and stops after
                            // taking the second.
                            message = msg;

                        if (useAckSequence)
                        {
                            if (queueIterationCounter == 0)
                            {
                                queueIterationCounter = queueIterationCounter + 1;

                                            firstMessageId = message.SequenceNumber;
                                            if (message.SequenceNumber == MessageAckId)
                                            {
                                                ackMessage = message;
                                                message = null;
                                            }
                                        }
                            else
                            {
                                if (queueIterationCounter > 0)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // The same two-step choice over the filtered list: the first item alone
                    // without an ack, otherwise the first is checked against the ack and the
                    // second is returned.
                    if (messageTypeArrayList.Count > 0)
                        {
                        message = (MQMailItem)messageTypeArrayList[0];

                        if (useAckSequence)
                        {
                            for (int i = 0; i < messageTypeArrayList.Count; i++)
                            {
                                message = (MQMailItem)messageTypeArrayList[i];

                                if (0 == i)
                                {
                                    firstMessageId = message.SequenceNumber;
                                    if (message.SequenceNumber == MessageAckId)
                                    {
                                        ackMessage = message;
                                        message = null;
                            }
                                }
                                else
                                {
                                    if (i > 0)
                                        {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // The ack must match the first candidate; if it does not, 4100 reports the
                // expected and found sequence numbers and nothing is deleted or loaded.
                if (result.ErrorCode == 0 & useAckSequence)
                {
                    if (ackMessage == null)
                    {
                        result.ErrorCode = 4100;
                        result.ErrorMessage = ERRORCODE.BOI_ACK_SEQUENCE_ERROR.ToString() +
                            " Message acknowledgement error, user ack " + MessageAckId.ToString() +
                            ", found msg " + firstMessageId.ToString();
                        result.MessageTypeIdentifier = MessageEnvelope.MSGTYPE_IDENTIFIER.ERROR.ToString();
                    }
                    else
                    {
                        // The acknowledged message is deleted before the next one is loaded, and
                        // the reported depth drops by one to match.
                        ackMessage.Delete();
                        result.QueueDepth--;
                        }
                    }
                    
                if (result.ErrorCode == 0)
                {
                    // Null when the queue or filtered list was empty, or when the only candidate
                    // was the acknowledged message just deleted, giving 4101.
                    if (message == null)
                    {
                        result.ErrorCode = 4101;
                        result.ErrorMessage = ERRORCODE.BOI_QUEUE_EMPTY.ToString();
                }
                else
                {
                        // Only the chosen message's content is loaded; its own type is reported,
                        // so an ANY read returns the real type of the message.
                        message.LoadMessage();
                        // This is the sequence number the caller sends back as MessageAckId on the
                        // next call to have the message deleted.
                        result.MessageId = message.SequenceNumber;
                        result.MessageEnvelope = message.Message;
                        result.MessageTypeIdentifier = message.MessageType;
                        }
                    }
                
                // In debug mode warn in the event log when the queue holds more messages than the iteration limit
                if (debugEvent && queueDepthEventId > 0 && maxQueueIterations > 0 &&
                    origQueueDepth > maxQueueIterations)
                {
                    string debugSource = APPLICATION_NAME;
                    string debugLog = "Application";
                    string debugMessageText = string.Format("Customer queue [{0}] has more messages than the BOQueueIterationMax limit of {1} defined in web.config. Total queue depth is {2}.", QueueName, maxQueueIterations, origQueueDepth);
                    EventLog eventLogProxy = new EventLog();
                    try
                    {
                        // Creating an event source needs administrative rights; any failure here
                        // is only traced and does not change the result.
                        if (!EventLog.SourceExists(debugSource))
                            EventLog.CreateEventSource(debugSource, debugLog);
						
                        eventLogProxy.Source = debugSource;
                        eventLogProxy.WriteEntry(debugMessageText, EventLogEntryType.Warning, queueDepthEventId);
                    }
                    catch (Exception ex)
                    {
                        AxTrace.TraceException(ex);
                    }
                    finally
                    {
                        // The event log handle is closed whether or not the write succeeded.
                        eventLogProxy.Close();
                    }
                    
                }
                
            }
            catch (Exception ex)
            {
                // Any failure, whether in settings, the connection or the queue, gives 4098 and
                // the ERROR type, with the full exception text in ErrorMessage.
                AxTrace.TraceException(ex);
                result.MessageTypeIdentifier = MessageEnvelope.MSGTYPE_IDENTIFIER.ERROR.ToString();
                result.ErrorCode = 4098;
                result.ErrorMessage = ex.ToString();
            }
            finally
            {
                if (connection != null)
                {
                    // The connection is disposed whether or not it was opened successfully.
                    connection.Dispose();
                }
            }

            return result;
        }

		/// <summary>
		/// Builds a fixed ping envelope without touching any queue; the queue details GetData
		/// looked up are not passed in.
		/// </summary>
		private GetDataResult GetPingData()
		{
			GetDataResult result = new GetDataResult();
			result.MessageTypeIdentifier = MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_PING.ToString();

			MessageImplPing ping = new MessageImplPing();
			ping.MessageBody = "<PING>This is a test message</PING>";

			result.MessageEnvelope = ping.ToString();
			return result;
		}

		/// <summary>
		/// The reply travels in ErrorMessage with code 0; for example, the envelope &lt;x/&gt;
		/// comes back as the ping text followed by &lt;Echo&gt;&lt;x/&gt;&lt;/Echo&gt;.
		/// </summary>
		private PutDataResult PutPingData(CredentialsInfo Credentials, String MessageEnvelope)
		{
			PutDataResult result = new PutDataResult();
			result.ErrorCode = 0;
			result.ErrorMessage =
				"<PING>This is a test message</PING>" +
				"<Echo>" + MessageEnvelope + "</Echo>";

			return result;
		}

		private GetDataResult GetSubscriberData(Guid sessionId, OraclePersistence persistence)
		{
			GetDataResult result = new GetDataResult();
			String invoiceData = null;
			result.MessageTypeIdentifier = MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_AUDAINVOICE_SUBSCRIBERS.ToString();

			MessageImplInvoiceSubscribers subscriberlist = new MessageImplInvoiceSubscribers();
            // Subscriber XML is filled by ref; when nothing comes back, the message body is left
            // unset.
            DocumentCommands.GetInvoiceSubscriberData(ref invoiceData, sessionId, persistence);

			if ((invoiceData != null) && (invoiceData != string.Empty))
			{
				// Only this exact declaration text is removed; without it, XmlDocument.InnerXml
				// would carry the declaration into the body, and a declaration written any other
				// way stays in.
				invoiceData = invoiceData.Replace("<?xml version=\"1.0\"?>", "");				

				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.XmlResolver = null;
				// Loading through XmlDocument checks that the data is well-formed before it is
				// placed in the envelope body.
				xmlDoc.LoadXml(invoiceData);

				subscriberlist.MessageBody = xmlDoc.InnerXml;
		}

			result.MessageEnvelope = subscriberlist.ToString();
			return result;
		}

		#endregion Private Methods
    }
}
