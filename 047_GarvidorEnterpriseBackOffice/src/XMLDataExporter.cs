/*
 * Builds back-office messages from assessment documents, image headers, confirmation details or a
 * raw body, and writes each one to a message queue. Every public method follows the same sequence:
 * fetch the connection string, host pipe, server, queue name and sequence number from
 * DocumentCommands, fill the header attributes of an envelope object, open an MQConnection, open
 * the queue for writing, and put the envelope's text as one item. The assessment and image paths
 * then look up a snapshot id and log a BackOfficeExport event after the put. Failures from
 * lookups, serialisation or the queue are rethrown wrapped in BackOfficeException. The
 * int-returning methods return 0 whenever they do not throw.
 */
using System;
using System.IO;

using Garvidor.Common;
using Garvidor.Enterprise;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.MessageQueue;
using Garvidor.Enterprise.Common;
using System.Text;

namespace Garvidor.Enterprise.BackOffice
{
	/// <summary>
	/// Holds no fields, so instances share no state and every call fetches its own export
	/// configuration.
	/// </summary>
	public class XMLDataExporter
	{
		public XMLDataExporter()
		{

		}

		/// <summary>
		/// Sends a whole assessment document. It reads the queue configuration, copies the stored
		/// user status onto the document, and serialises the document with pictures, mails and
		/// phone calls. It then pulls the assessment number and originator out of that XML, runs
		/// any configured XSLT transforms in sequence, and puts the result as the body of an
		/// estimate envelope. A blank connection string skips the export and still returns 0.
		/// </summary>
		public int Export(Guid SessionID, EntityDocument aEntityDocument, Garvidor.Common.Persistence.OraclePersistence Persistence)
		{
			int ErrCode = 0;
			int SequenceNo = 0;

			Garvidor.Common.AxTrace.TraceEnter();

			Garvidor.Common.AxTrace.TraceMessage("About to create doc command wrapper");

			string ConnectionString=null;
			string HostPipe=null;
			string ServerName=null;
			string QueueName=null;
			string TransformList=null;

			// Fills all the ref locals in one call. SequenceNo becomes the MsgSequence header and
			// TransformList drives the transform loop below.
			DocumentCommands.GetExportDetails(SessionID, true, ref ConnectionString, ref HostPipe, ref ServerName, ref QueueName, ref TransformList, ref SequenceNo, Persistence);

			// Unlike ExportMailConfirmation, a missing connection string is only traced here, not
			// thrown, so callers get 0 with nothing sent.
			if(ConnectionString == null || ConnectionString.Length == 0) 
			{
				//this is to prevent MQ errors when DB and MQ are on different machines
				Garvidor.Common.AxTrace.TraceMessage("ConnectionString blank - not performing an export on this document");
			} 
			else
			{

				Garvidor.Common.AxTrace.TraceMessage("TransformList: " + TransformList);
				Stream strm = new MemoryStream();
				string AssessmentNumber = "";
				string Originator = "";
				string strXml = "";
				string BOIReference="";
				string UserStatus="";

				Guid snapShotId = Guid.Empty;
				// Errors in this block are only traced, so the export continues. If the first
				// lookup throws, BOIReference stays "". A lookup result that is not a string
				// becomes null through the as-cast.
				try
				{
					// 153580 - get the BOI Reference for this assessment
					Guid assessmentOBID = ((Entity)aEntityDocument.Root).OID.OBID;
					BOIReference= DocumentCommands.GetAssessmentSummaryAttribute(assessmentOBID, "BOIREFERENCE", Persistence) as string;
					Garvidor.Common.AxTrace.TraceMessage("BOI Reference obtained for OBID " + assessmentOBID.ToString() + ": " + BOIReference);
					// -- end - 153580

					// 153596 - chech the UserStatus and save it if it is different:
					UserStatus=DocumentCommands.GetAssessmentSummaryAttribute(assessmentOBID, "USERSTATUS", Persistence) as string;
					Garvidor.Common.AxTrace.TraceMessage("UserStatus obtained: " + UserStatus);
					// Only a non-empty status replaces the root UserStatus attribute. This must
					// happen before ToXml so the value appears in the serialised XML.
					if(UserStatus != null && UserStatus.Length > 0)
						aEntityDocument.Root.Attributes["UserStatus"].Value=UserStatus;

				} 
				catch(Exception e)
				{
					Garvidor.Common.AxTrace.TraceException(e);
				}
			
				// The outer finally closes the memory stream whether or not serialisation and the
				// transforms succeed. The inner catch turns any error, including one already
				// wrapped at the transform load, into a BackOfficeException.
				try
				{
					try
					{
						strXml = aEntityDocument.ToXml(XmlOutputFlags.IncludePictures | XmlOutputFlags.IncludeZendarexMails | XmlOutputFlags.IncludePhoneCalls);
						Garvidor.Common.AxTrace.TraceMessage(strXml);
						System.Xml.XmlTextReader xtrAssessment = new System.Xml.XmlTextReader(strXml, System.Xml.XmlNodeType.Document, null);

						System.Xml.XPath.XPathDocument xpathDocAssessment = new System.Xml.XPath.XPathDocument(xtrAssessment);
						System.Xml.XPath.XPathNavigator xpathNavAssessment = xpathDocAssessment.CreateNavigator();

						// The paths are relative to the document root, so they only match when the
						// root element is Assessment. A missing node leaves the value as "" in the
						// header.
						System.Xml.XPath.XPathNodeIterator myIterator = xpathNavAssessment.Select("Assessment/AssessmentNumber");
						if(myIterator.MoveNext())
							AssessmentNumber = myIterator.Current.Value;

						myIterator = xpathNavAssessment.Select("Assessment/Originator");
						if(myIterator.MoveNext())
							Originator = myIterator.Current.Value;

						//apply XSLT Transform if required
						if(TransformList != null && TransformList.Length > 0)
						{
							// The ids are applied in order, each to the previous output. With
							// "A,B", transform A runs on the serialised document, B runs on A's
							// result, and strXml ends up holding B's output.
							string [] transformIds = TransformList.Split(',');

							foreach(string transformId in transformIds)
							{
								Guid transformIDAsGuid = DataConversions.ConvertOracleRawToGuid(transformId);

								// If no entity matches the id, transform is null, so reading its
								// Transform property throws. The catch below wraps that error.
								AeeXSLTransform transform = Persistence.Find(new OID(transformIDAsGuid), typeof(AeeXSLTransform)) as AeeXSLTransform;
								string strTransformName = "";
								string strTransform = "";
								try
								{
									strTransform = transform.Transform;
									strTransformName = transform.Name;
									Garvidor.Common.AxTrace.TraceMessage("Loaded transform " + strTransformName);
								}
								catch(Exception exc)
								{
									throw new BackOfficeException(exc);
								}
								
								System.Xml.XmlTextReader xtr = new System.Xml.XmlTextReader(strXml, System.Xml.XmlNodeType.Document, null);
								System.Xml.XPath.XPathDocument xpathDoc = new System.Xml.XPath.XPathDocument(xtr);

								System.Xml.XmlTextReader xtrTransform = new System.Xml.XmlTextReader(strTransform, System.Xml.XmlNodeType.Document, null);
								// With no resolver, external references inside the stylesheet text
								// are not fetched. The null settings and resolver passed to Load
								// keep XslCompiledTransform's defaults, so document() and embedded
								// script are off and no imports are resolved.
								xtrTransform.XmlResolver = null;

								System.Xml.Xsl.XslCompiledTransform transDoc = new System.Xml.Xsl.XslCompiledTransform();
								transDoc.Load(xtrTransform, null, null);

								// The one memory stream is reused for every transform. Truncating
								// it first stops a shorter output from keeping trailing bytes of
								// the previous, longer one.
								strm.SetLength(0);
								System.Xml.XmlTextWriter xtw = new System.Xml.XmlTextWriter(strm, System.Text.Encoding.UTF8);

								transDoc.Transform(xpathDoc, null, xtw);
								xtw.Flush();
								// The writer leaves the position at the end of the stream, so it
								// must be rewound before the StreamReader can read the transformed
								// text back.
								strm.Seek(0, System.IO.SeekOrigin.Begin);
								System.IO.StreamReader sr = new System.IO.StreamReader(strm);
								strXml = sr.ReadToEnd();
							}
						}
					}
					catch(Exception e)
					{
						throw new BackOfficeException(e);
					}
				}
				finally
				{
					strm.Close();
				}

				// Create Message Envelope 
				MessageImplEstimate MessageImp = new MessageImplEstimate();
				// The "s" format gives local time as yyyy-MM-ddTHH:mm:ss with no zone offset.
				MessageImp.HeaderAttributes[MessageImplEstimate.ATTRIBUTES.MsgCreatedTime.ToString()].Value = DateTime.Now.ToString("s");
				MessageImp.HeaderAttributes[MessageImplEstimate.ATTRIBUTES.MsgSequence.ToString()].Value = SequenceNo.ToString();
				MessageImp.HeaderAttributes[MessageImplEstimate.ATTRIBUTES.AssessmentNumber.ToString()].Value = AssessmentNumber;
				MessageImp.HeaderAttributes[MessageImplEstimate.ATTRIBUTES.Originator.ToString()].Value = Originator;
				MessageImp.HeaderAttributes[MessageImplEstimate.ATTRIBUTES.Reference.ToString()].Value = BOIReference; // 153580
				MessageImp.MessageBody = strXml;
				//Construct MQ Message here
				//Message Transport related code starts here
				MQConnection MQ = new MQConnection();
				try
				{
					// The connection opens with three separate parts, unlike the single-string
					// Open used by ExportReverseQuote and ExportData. Any exception from here to
					// the event log is wrapped in BackOfficeException.
					MQ.Open(ServerName, ConnectionString, HostPipe);
					MQQueue Queue = MQ.OpenQueue(QueueName, MQQueueAccess.MQQA_WRITE);
					MQItem Item = Queue.NewMQItem();
					Item.Message = MessageImp.ToString();
					Item.Put();
					// The snapshot lookup and event log run only after Put succeeds. If either
					// fails, the message is already on the queue but the caller still gets an
					// exception.
					snapShotId  = DocumentCommands.GetSnapshotIdForAssessment(AssessmentNumber, Originator, Persistence);
					EventLogger.LogEvent(AeeEventTypeEnum.BackOfficeExport, snapShotId, Persistence as Garvidor.Enterprise.Database.AEPersistence);
				}
				catch(Exception e)
				{
					throw new BackOfficeException(e);
				}
				finally
				{
					// Disposal runs on both success and failure, so the connection is released
					// even when Open or Put throws.
					if (null != MQ) { MQ.Dispose(); }
				}
				// Message Transport related code ends here
			}
			Garvidor.Common.AxTrace.TraceExit();
			return ErrCode;
		}

      
		/// <summary>
		/// Sends a header-only confirmation carrying an assessment number, originator, reference
		/// and a result code and message. Unlike Export, it throws when no connection string is
		/// configured, and it logs no event.
		/// </summary>
		public int ExportMailConfirmation( Guid SessionID, 
			string AssessmentNumber,
			string Originator,
			string Reference,
			int InstrResultCode,
			string InstrResultMessage,
			Garvidor.Common.Persistence.OraclePersistence Persist)
		{
			int ErrCode = 0;
			int SequenceNo = 0;
			Garvidor.Common.AxTrace.TraceEnter();
			string ConnectionString="";
			string HostPipe="";
			string ServerName="";
			string QueueName="";
			string TransformList="";

			Garvidor.Common.AxTrace.TraceMessage("About to create doc command wrapper");
			// Lookup failures are wrapped here, so callers only see BackOfficeException from this
			// method.
			try
			{
				DocumentCommands.GetExportDetails(SessionID, true, ref ConnectionString, ref HostPipe, ref ServerName, ref QueueName, ref TransformList, ref SequenceNo, Persist);
			}
			catch(Exception e)
			{
				throw new BackOfficeException(e);
			}
			if(ConnectionString == null || ConnectionString.Length == 0) 
			{
				// The session id in the message identifies which session's configuration was
				// blank.
				throw new BackOfficeException("No Connection string defined for session ID " + SessionID.ToString());
			} 
			// Create Message Envelope 
			MessageImplInstrConf MessageImp = new MessageImplInstrConf();
			MessageImp.HeaderAttributes[MessageImplInstrConf.ATTRIBUTES.MsgCreatedTime.ToString()].Value =
				DateTime.Now.ToString("s");
			MessageImp.HeaderAttributes[MessageImplInstrConf.ATTRIBUTES.MsgSequence.ToString()].Value =
				SequenceNo.ToString();
			MessageImp.HeaderAttributes[MessageImplInstrConf.ATTRIBUTES.AssessmentNumber.ToString()].Value =
				AssessmentNumber;
			MessageImp.HeaderAttributes[MessageImplInstrConf.ATTRIBUTES.Originator.ToString()].Value = 
				Originator;
			MessageImp.HeaderAttributes[MessageImplInstrConf.ATTRIBUTES.Reference.ToString()].Value = 
				Reference;
			MessageImp.HeaderAttributes[MessageImplInstrConf.ATTRIBUTES.InstrResultCode.ToString()].Value = 
				InstrResultCode.ToString();
			MessageImp.HeaderAttributes[MessageImplInstrConf.ATTRIBUTES.InstrResultMessage.ToString()].Value = 
				InstrResultMessage;
			// All the data travels in the header attributes, with InstrResultCode written as its
			// decimal text.
			MessageImp.MessageBody  = ""; // empty

			//Construct MQ Message here
			//Message Transport related code starts here
			MQConnection MQ = new MQConnection();
			try
			{
				MQ.Open(ServerName, ConnectionString, HostPipe);
				MQQueue Queue = MQ.OpenQueue(QueueName, MQQueueAccess.MQQA_WRITE);
				MQItem Item = Queue.NewMQItem();
				Item.Message = MessageImp.ToString();
				Item.Put();
			}
			catch(Exception e)
			{
				throw new BackOfficeException(e);
			}
			finally
			{
				if (null != MQ) { MQ.Dispose(); }
			}
			// Message Transport related code ends here
			Garvidor.Common.AxTrace.TraceExit();
			return ErrCode;
		}

		/// <summary>
		/// A sequence number of -1 means export every image, and true forces the headers to be
		/// reloaded from the database.
		/// </summary>
		public int ExportImage(Guid SessionID, EntityDocument aEntityDocument, Garvidor.Common.Persistence.OraclePersistence persistence)
		{
			return ExportImage(SessionID, aEntityDocument, -1, persistence, true);
		}
        public int ExportImage(Guid SessionID, EntityDocument aEntityDocument, int sequenceNumber, Garvidor.Common.Persistence.OraclePersistence persistence, bool forceLookup)
        {
            // Checks the document itself before reading Root, then delegates to the DocumentEntity
            // overload that does the work.
            if (null == aEntityDocument)
                throw new ArgumentNullException("aEntityDocument");

            return ExportImage(SessionID, aEntityDocument.Root, sequenceNumber, persistence, forceLookup);

        }

        public int ExportImage(Guid SessionID, DocumentEntity aDocumentEntity, Garvidor.Common.Persistence.OraclePersistence persistence)
        {
            return ExportImage(SessionID, aDocumentEntity, -1, persistence, true);
        }

        /// <summary>
        /// Sends one message per image header of an assessment. The headers come either from a
        /// database query or from the assessment's loaded collection. Each selected header becomes
        /// an image envelope with its comments emptied, and one connection is reused for all of
        /// them. A non-negative sequenceNumber selects a single image and makes its absence an
        /// error.
        /// </summary>
        public int ExportImage(Guid SessionID, DocumentEntity aDocumentEntity, int sequenceNumber, Garvidor.Common.Persistence.OraclePersistence persistence, bool forceLookup)
        {
            if (null == aDocumentEntity)
                throw new ArgumentNullException("aEntityDocument");

            if (null == persistence)
                throw new ArgumentNullException("persistence");  

            int ErrCode = 0;
            int SequenceNo = 0;
            Garvidor.Common.AxTrace.TraceEnter();
            

            Garvidor.Common.AxTrace.TraceMessage("About to create doc command wrapper");
            string ConnectionString = null;
            string HostPipe = null;
            string ServerName = null;
            string QueueName = null;
            string TransformList = null;

            // The entity is dereferenced as an Assessment below, for its number, OID and image
            // collection.
            Assessment assessment = aDocumentEntity as Assessment;

            if (sequenceNumber >= 0)
                Garvidor.Common.AxTrace.TraceMessage("Need to export a specific image with sequence number {0}.", sequenceNumber.ToString());
            else
            Garvidor.Common.AxTrace.TraceMessage("Need to export all images associated with assessment {0}.", assessment.AssessmentNumber);

            MQConnection MQ = null;
            MQQueue Queue = null;
            MQItem Item = null;
            MessageImplImage MessageImp = null;
       
            EntityList imageHeaders = null;

            int imagesExported = 0;
            try
            {
                // The query binds the assessment's OBID as a byte array to :OBID against
                // ASSESSMENT_FK. The else branch uses whatever headers are already loaded on the
                // entity.
                if (forceLookup)
                {
                    imageHeaders = persistence.LoadEntity("ASSESSMENT_FK = :OBID", null,
                                             typeof(ZendarexImageHeader), new string[] { ":OBID" },
                                             new object[] { assessment.OID.OBID.ToByteArray() });
                }
                else
                {
                    imageHeaders = (EntityList)assessment.ZendarexImageHeader;
                }

                foreach (ZendarexImageHeader imageHeader in imageHeaders)
                {
                    // With sequenceNumber 3, headers numbered other than 3 are skipped. With -1
                    // the condition is false, so every header is processed.
                    if (sequenceNumber >= 0 && imageHeader.SequenceNumber != sequenceNumber)
                        continue;

                    //build config up again to make sure I've got current config
                    DocumentCommands.GetExportDetails(SessionID, true, ref ConnectionString, ref HostPipe, ref ServerName, ref QueueName, ref TransformList, ref SequenceNo, persistence);
                  

                    // This InvalidOperationException is caught below and rethrown wrapped in
                    // BackOfficeException.
                    if (string.IsNullOrEmpty(ConnectionString))
                        throw new InvalidOperationException("ConnectionString is blank.");

                    MessageImp = new MessageImplImage();

                    MessageImp.HeaderAttributes[MessageImplImage.ATTRIBUTES.AssessmentNumber.ToString()].Value = assessment.AssessmentNumber;
                    MessageImp.HeaderAttributes[MessageImplImage.ATTRIBUTES.MsgSequence.ToString()].Value = SequenceNo.ToString();
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.LoadXml(imageHeader.ToXml());
                    // The Comments element is kept with empty text. When the header XML has no
                    // such element, the body is left as it is.
                    System.Xml.XmlNode comments = doc.SelectSingleNode("ZendarexImageHeader/Comments");
                    if (null != comments)
                    {
                        comments.InnerText = string.Empty; //suppress comments
                    }
                    MessageImp.MessageBody = doc.InnerXml;

                    //Construct MQ Message here
                    //Message Transport related code starts here
                    if (null == MQ)
                    {
                        Garvidor.Common.AxTrace.TraceVerbose(string.Format("Connecting and opening message queue {0} for writing.",QueueName));
                        MQ = new MQConnection();
                        MQ.Open(ServerName, ConnectionString, HostPipe);
                        Queue = MQ.OpenQueue(QueueName, MQQueueAccess.MQQA_WRITE);
                    }

                    Garvidor.Common.AxTrace.TraceVerbose("Placing the image message on the queue.");
                    Item = Queue.NewMQItem();
                    Item.Message = MessageImp.ToString();
                    Item.Put();

                    // One BackOfficeExport event is logged per image put, each against the
                    // assessment's snapshot.
                    Guid snapshotId = DocumentCommands.GetSnapshotIdForAssessment(assessment.AssessmentNumber, assessment.Originator, persistence);
                    Garvidor.Common.AxTrace.TraceVerbose("Logging the BackOfficeExport event.");
                    EventLogger.LogEvent(AeeEventTypeEnum.BackOfficeExport, snapshotId, persistence as Garvidor.Enterprise.Database.AEPersistence);
                    imagesExported++;

                    // After the one requested image is put, the loop stops without scanning the
                    // remaining headers.
                    if (sequenceNumber >= 0)
                        break; //only retrieving a specific image

                }
			}
			catch(Exception ex)
			{
                throw new BackOfficeException(ex);
			}
			finally
			{
                // MQ stays null when no header was exported, for example when the list is empty or
                // nothing matches, so there is nothing to dispose.
                if (null != MQ) { MQ.Dispose(); }
			    // Message Transport related code ends here
			}

            // This check sits outside the try, so the exception is not wrapped twice. For example,
            // asking for sequence 5 when no header has 5 leaves imagesExported at 0 and throws,
            // while -1 with no headers returns 0.
            if (sequenceNumber >= 0 && imagesExported == 0)
                throw new BackOfficeException(string.Format("Assessment {0} does not contain an image with sequence {1}.",assessment.AssessmentNumber, sequenceNumber.ToString()));
                
            Garvidor.Common.AxTrace.TraceExit();
            return ErrCode;
        }
		/// <summary>
		/// Sends one image header for the assessment found through snapshotId, and logs the event
		/// against that same snapshot id. Because MQ starts as null, every call opens and disposes
		/// its own connection.
		/// </summary>
		public int ExportImage(Guid SessionID, ZendarexImageHeader image, Guid snapshotId, Garvidor.Common.Persistence.OraclePersistence persistence)
		{
			if (null == image)
				throw new ArgumentNullException("image");

			if (null == persistence)
				throw new ArgumentNullException("persistence");

			int ErrCode = 0;
			int SequenceNo = 0;
			Garvidor.Common.AxTrace.TraceEnter();
			

			string ConnectionString = null;
			string HostPipe = null;
			string ServerName = null;
			string QueueName = null;
			string TransformList = null;

			MQConnection MQ = null;
			MQQueue Queue = null;
			MQItem Item = null;
			MessageImplImage MessageImp = null;

			try
			{
					DocumentCommands.GetExportDetails(SessionID, 
						            true, ref ConnectionString, ref HostPipe, ref ServerName, 
									ref QueueName, ref TransformList, ref SequenceNo, persistence);

				if (String.IsNullOrEmpty(ConnectionString))
						throw new InvalidOperationException("ConnectionString is blank.");

					MessageImp = new MessageImplImage();

					string AssessmentNumber=null;
					string Originator = null;
					// Fills AssessmentNumber and Originator from the snapshot. Only the assessment
					// number goes into the image header.
					DocumentCommands.GetDetailsForSnapshot(snapshotId, ref AssessmentNumber, ref Originator, persistence);
					MessageImp.HeaderAttributes[MessageImplImage.ATTRIBUTES.AssessmentNumber.ToString()].Value = AssessmentNumber;
					MessageImp.HeaderAttributes[MessageImplImage.ATTRIBUTES.MsgSequence.ToString()].Value = SequenceNo.ToString();
					System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
					doc.LoadXml(image.ToXml());
					System.Xml.XmlNode comments = doc.SelectSingleNode("ZendarexImageHeader/Comments");
					if (null != comments)
					{
						comments.InnerText = string.Empty; //suppress comments
					}
					MessageImp.MessageBody = doc.InnerXml;

						//Construct MQ Message here
						//Message Transport related code starts here
						if (null == MQ)
						{
							Garvidor.Common.AxTrace.TraceVerbose(string.Format("Connecting and opening message queue {0} for writing.",QueueName));
							MQ = new MQConnection();
							MQ.Open(ServerName, ConnectionString, HostPipe);
							Queue = MQ.OpenQueue(QueueName, MQQueueAccess.MQQA_WRITE);
						}

						Garvidor.Common.AxTrace.TraceVerbose("Placing the image message on the queue.");
						Item = Queue.NewMQItem();
						Item.Message = MessageImp.ToString();
						Item.Put();
                Garvidor.Common.AxTrace.TraceVerbose("Logging the BackOfficeExport event.");
                EventLogger.LogEvent(AeeEventTypeEnum.BackOfficeExport, snapshotId, persistence as Garvidor.Enterprise.Database.AEPersistence);
				
			}
			catch(Exception ex)
			{
				throw new BackOfficeException(ex);
			}
			finally
			{
				if (null != MQ) { MQ.Dispose(); }
				// Message Transport related code ends here
			}

			Garvidor.Common.AxTrace.TraceExit();
			return ErrCode;
		}

		/// <summary>
		/// Sends an assessment document the same way as Export, with these differences. Its
		/// configuration comes from GetReverseQuoteExportDetails, which takes no session and no
		/// transform list. The XML leaves out phone calls and no XSLT is applied. It returns
		/// nothing, and a blank connection string still skips the export silently.
		/// </summary>
		public void ExportReverseQuote(Guid SessionID, EntityDocument entityDocument, Garvidor.Common.Persistence.OraclePersistence persistence)
		{
			
            Garvidor.Common.AxTrace.TraceEnter();
			int SequenceNo = 0;

			string ConnectionString = null;
			string HostPipe = null;
			string ServerName = null;
			string QueueName = null;

			DocumentCommands.GetReverseQuoteExportDetails(true, 
                                        ref ConnectionString, 
                                        ref HostPipe, 
                                        ref ServerName, 
                                        ref QueueName, 
                                        ref SequenceNo, 
                                        persistence);

			if(string.IsNullOrEmpty(ConnectionString))
				//this is to prevent MQ errors when DB and MQ are on different machines
				Garvidor.Common.AxTrace.TraceMessage("ConnectionString blank - not performing an export on this document");
			else
			{
				Stream strm = new MemoryStream();
				string AssessmentNumber = "";
				string Originator = "";
				string strXml = "";
				string BOIReference="";
				string UserStatus="";

				Guid snapShotId = Guid.Empty;
				try
				{
					Guid assessmentOBID = ((Entity)entityDocument.Root).OID.OBID;
					BOIReference= DocumentCommands.GetAssessmentSummaryAttribute(assessmentOBID, "BOIREFERENCE", persistence) as string;
					Garvidor.Common.AxTrace.TraceMessage("BOI Reference obtained for OBID " + assessmentOBID.ToString() + ": " + BOIReference);

					// 153596 - chech the UserStatus and save it if it is different:
					UserStatus=DocumentCommands.GetAssessmentSummaryAttribute(assessmentOBID, "USERSTATUS", persistence) as string;
					Garvidor.Common.AxTrace.TraceMessage("UserStatus obtained: " + UserStatus);
					if(!string.IsNullOrEmpty(UserStatus))
						entityDocument.Root.Attributes["UserStatus"].Value=UserStatus;

				} 
				catch(Exception e)
				{
					Garvidor.Common.AxTrace.TraceException(e);
				}
			
				try
				{
					try
					{
						// Compared with Export, the flags here omit IncludePhoneCalls.
						strXml = entityDocument.ToXml(XmlOutputFlags.IncludePictures | XmlOutputFlags.IncludeZendarexMails);
						System.Xml.XmlTextReader xtrAssessment = new System.Xml.XmlTextReader(strXml, System.Xml.XmlNodeType.Document, null);

						System.Xml.XPath.XPathDocument xpathDocAssessment = new System.Xml.XPath.XPathDocument(xtrAssessment);
						System.Xml.XPath.XPathNavigator xpathNavAssessment = xpathDocAssessment.CreateNavigator();

						System.Xml.XPath.XPathNodeIterator myIterator = xpathNavAssessment.Select("Assessment/AssessmentNumber");
						if(myIterator.MoveNext())
							AssessmentNumber = myIterator.Current.Value;

						myIterator = xpathNavAssessment.Select("Assessment/Originator");
						if(myIterator.MoveNext())
							Originator = myIterator.Current.Value;

					}
					catch(Exception e)
					{
						throw new BackOfficeException(e);
					}
				}
				finally
				{
					strm.Close();
				}

				// Create Message Envelope 
				MessageImplEstimate MessageImp = new MessageImplEstimate();
				MessageImp.HeaderAttributes[MessageImplEstimate.ATTRIBUTES.MsgCreatedTime.ToString()].Value = DateTime.Now.ToString("s");
				MessageImp.HeaderAttributes[MessageImplEstimate.ATTRIBUTES.MsgSequence.ToString()].Value = SequenceNo.ToString();
				MessageImp.HeaderAttributes[MessageImplEstimate.ATTRIBUTES.AssessmentNumber.ToString()].Value = AssessmentNumber;
				MessageImp.HeaderAttributes[MessageImplEstimate.ATTRIBUTES.Originator.ToString()].Value = Originator;
				MessageImp.HeaderAttributes[MessageImplEstimate.ATTRIBUTES.Reference.ToString()].Value = BOIReference; // 153580
				MessageImp.MessageBody = strXml;

				//Construct MQ Message here
				//Message Transport related code starts here
				using(MQConnection MQ = new MQConnection())
				{
					try
					{
						// BuildConnectionStringFromParts merges the server, connection string and
						// host pipe into the single argument this Open overload takes.
						MQ.Open(MQConnection.BuildConnectionStringFromParts(ServerName, ConnectionString, HostPipe));
						MQQueue Queue = MQ.OpenQueue(QueueName, MQQueueAccess.MQQA_WRITE);
						MQItem Item = Queue.NewMQItem();
						Item.Message = MessageImp.ToString();
						Item.Put();
						snapShotId  = DocumentCommands.GetSnapshotIdForAssessment(AssessmentNumber, Originator, persistence);
						EventLogger.LogEvent(AeeEventTypeEnum.BackOfficeExport, snapShotId, persistence as Garvidor.Enterprise.Database.AEPersistence);
						// The queue is closed explicitly only on success. On failure the using
						// block still disposes the connection after the exception is wrapped.
						Queue.Close();
					}
					catch(Exception e)
					{
						throw new BackOfficeException(e);
					}
				}
			}
			Garvidor.Common.AxTrace.TraceExit();
		}

		/// <summary>
		/// Exports a messageEnvelope to a queue associated with a message of a particular message type.
		/// </summary>
		/// <param name="messageBody">The messageBody that will be embedded in the messageEnvelope.</param>
		/// <param name="messageTypeIdentifier">An identifier to uniquely identify the message type.</param>
		/// <param name="queueType">The type of queue the message is to be added to.</param>
		/// <param name="ps">The active persistence object.</param>
		public void ExportData(string messageTypeIdentifier, string messageBody, MessageQueueTypeEnum queueType, Garvidor.Common.Persistence.OraclePersistence ps)
		{
			// Sends a caller-supplied body under a message type identifier to the queue configured
			// for queueType, without any session or assessment.
			string connectionString = null, hostPipe = null, serverName = null, queueName = null, transformList = null;
			int sequenceNo = 0;
			try
			{
				// Guid.Empty stands for having no user session, and queueType picks which queue
				// configuration is returned.
				DocumentCommands.GetExportDetails(Guid.Empty, true, ref connectionString, ref hostPipe, ref serverName, ref queueName, ref transformList, ref sequenceNo, ps, queueType);
			}
			catch (Exception ex)
			{
				throw new BackOfficeException("Could not get export details for queue type " + queueType + " message type " + messageTypeIdentifier, ex);
			}

			MessageEnvelope msg = new MessageEnvelope();
			// The creation time comes from the database clock through ps.DatabaseDateTime, unlike
			// the other methods, which use the local DateTime.Now.
			msg.HeaderAttributes.Add(new HeaderAttribute("MsgSequence", string.Format("{0}", sequenceNo)));
			msg.HeaderAttributes.Add(new HeaderAttribute("MsgCreatedTime", ps.DatabaseDateTime.ToString("s")));
			msg.MsgTypeIdString = messageTypeIdentifier;
			msg.MessageBody = messageBody;

			// add to the queue
			using (MQConnection conn = new MQConnection())
			{
				try
				{
					conn.Open(MQConnection.BuildConnectionStringFromParts(serverName, connectionString, hostPipe));
					MQQueue queue = conn.OpenQueue(queueName, MQQueueAccess.MQQA_WRITE);
					MQItem msgItem = queue.NewMQItem();
					msgItem.Message = msg.ToString();
					msgItem.Put();
					// Reached only after a successful put. Any exception goes to the catch, and
					// the using block disposes the connection either way.
					queue.Close();
				}
				catch (Exception ex)
				{
					// The queue name in the message shows which configured queue rejected the put.
					throw new BackOfficeException("Exception trying to put message to queue " + queueName, ex);
				}
			}
		}

	}
}
