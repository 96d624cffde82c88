/*
 * Imports received data batches. Each work unit claims one batch for this machine and thread,
 * reads each data item in it, takes the message type from the XML header and hands items of an
 * active import type to the importer that ImporterFactory picks. Per-item outcomes are written
 * back as Completed, Waiting, Skipped or Error, and the batch is then marked Completed, or Error
 * if anything throws out of the loop. Returning HasMoreWork after a batch keeps the back-off at
 * one second, while an empty poll returns Success and lets the interval grow.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garvidor.Architectural.ServiceShell.Core;
using Garvidor.Enterprise.Architectural;
using Garvidor.Common;
using Oracle.DataAccess.Client;
using System.IO;
using System.Xml;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.LorbeRex
{
    public class DataImporterThread : BridgeThreadBase
    {
        #region Private Members
        /// <summary>
        /// Import data types are loaded once per process and shared by every instance under
        /// m_locker. This class never reloads the list, so a type added later is not seen by a
        /// running process.
        /// </summary>
        static private List<string> m_activeDataTypes;
        #endregion Private Members

        #region Overrides Of BridgeThreadBase

        public override string ThreadName
        {
            get
            {
                return "DataImporterThread";
            }
        }

		public override TriSateEnum DoWorkUnit()
		{
            AxTrace.TraceEnter();

            TriSateEnum retVal = TriSateEnum.Success;

			try
			{
                // The null check and the load happen together under the lock, so two threads
                // starting at once do not both query the repository.
                lock(m_locker)
                {
                    if(m_activeDataTypes == null)
                        m_activeDataTypes = DataRepository.GetDataTypes("IMPORT");
                }

                CurrentStatus.LastAction = string.Format("Searching for Batch to process");

                string terminalId;
                Guid sessionId;
                Guid batchId;
                if(GetBatchToProcess(out terminalId, out sessionId, out batchId))
                {
                    this.CurrentStatus.LastAction = string.Format("Processing Batch {0}",batchId);

                    ProcessBatch(batchId, terminalId, sessionId);

                    retVal = TriSateEnum.HasMoreWork;
                }
                else
                {
                    this.CurrentStatus.LastAction = string.Format("No Batch to process");

                    AxTrace.TraceInformation("Nothing to do");
                }

			}
			catch (Exception ex)
			{
				AxTrace.TraceException("Exception while processing a batch.");
                AxTrace.TraceException(ex);
                WriteErrorToEventLog("Exception while processing a batch.", ex, 0);

                CurrentStatus.LastAction = string.Format("Exception while processing a batch: {0}.",ex.Message);
                retVal = TriSateEnum.Exception;
			}

			AxTrace.TraceExit();

            return retVal;
		}

        #endregion Overrides Of BridgeThreadBase

        #region Private Methods

        /// <summary>
        /// Runs each data item of a batch through type detection and import. Failures that come
        /// back as import results are recorded on the item. An exception from any step, such as
        /// malformed XML or a missing header, stops the loop, marks the whole batch Error and is
        /// rethrown, and items already handled keep their statuses.
        /// </summary>
        private void ProcessBatch(Guid batchId, string terminalId, Guid sessionId)
        {
            AxTrace.TraceEnter();

            AxTrace.TraceVerbose(string.Format("Processing batch {0}",batchId));
            string dataType;
            try
            {
                List<Guid> dataIds = DataRepository.Import_GetDataIdsForBatch(batchId);

                foreach (Guid dataId in dataIds)
                {
                    AxTrace.TraceVerbose(string.Format("Processing DataId: {0}",dataId));

                    //Get the data for each data id in the batch.
                    using(MemoryStream dataToImport = 
                        DataRepository.Import_GetDataToImport(dataId,out dataType))
                    {
                        //we have to make a physical copy of the stream because
                        //it is only good for one read / seek operation
                        byte[] bytes = new byte[dataToImport.Length];
                        dataToImport.Read(bytes, 0, bytes.Length);
                        // a SAXIF message is stored compressed by the QueueConnectionThread: back to its text, as UTF-8
                        if (bytes.Length > 1 && bytes[0] == 'P' && bytes[1] == 'K')
                            bytes = Encoding.UTF8.GetBytes((string)Compression.UncompressAndDeserialise(bytes));

                        // Type detection and the importer both read this one copy. Detection
                        // leaves the stream at its end, which is why Position is reset before the
                        // importer runs.
                        using (MemoryStream newDataToImport = new MemoryStream(bytes))
                        {
                            newDataToImport.Position = 0;
                            dataType = GetMessageIdentifier(newDataToImport);
                            // An empty identifier can only come from a MsgTypeIdentifier element
                            // with no text, because a missing structure throws instead. Such items
                            // are marked Error and the loop moves on.
                            if (dataType == string.Empty)
                            {
                                DataRepository.Import_SetDataImportStatus(dataId, DREPStatusEnum.Error, dataType,
                                    string.Format("Unable to determine Message Identifier."), Guid.Empty);
                                continue;
                            }

                            if (m_activeDataTypes.Contains(dataType) == false)
                            {
                                DataRepository.Import_SetDataImportStatus(dataId, DREPStatusEnum.Skipped, dataType,
                                    string.Empty, Guid.Empty);
                                continue;
                            }
                            Guid newDataId;
                            string errors;
                            newDataToImport.Position = 0;
                            ImportResultEnum result = CallAndRunImporter(sessionId, terminalId, newDataToImport,
                                ImportSourceEnum.IS_Upload, dataType, out newDataId, out errors);

                            // Error text is capped for the status record: a 1500-character message
                            // becomes its first 1020 characters plus three dots, 1023 in all.
                            if(errors.Length > 1024)
                            {
                                errors = errors.Substring(0, 1020);
                                errors += "...";
                            }
                            switch(result)
                            {
                                // Only a completed import records the new data id and deletes the
                                // source import data. A missing assessment parks the item as
                                // Waiting with its error text, and every other result marks it
                                // Error.
                                case ImportResultEnum.Completed:
                                    DataRepository.Import_SetDataImportStatus(dataId, DREPStatusEnum.Completed, dataType,
                                        string.Empty, newDataId);
                                    DataRepository.Import_DeleteDataImportData(dataId, dataType, newDataId);
                                    break;
                                case ImportResultEnum.AssessmentDoesNotExist:
                                    DataRepository.Import_SetDataImportStatus(dataId, DREPStatusEnum.Waiting, dataType,
                                        errors, Guid.Empty);
                                    break;
                                default:
                                    DataRepository.Import_SetDataImportStatus(dataId, DREPStatusEnum.Error, dataType,
                                        errors, Guid.Empty);
                                    break;
                            }
                        }
                    }
                }

                // The batch is marked Completed once the loop ends, even when some of its items
                // were marked Error or Skipped.
                DataRepository.Import_SetDataBatchStatus(batchId, DREPStatusEnum.Completed);
            }
            catch (Exception ex)
            {
                DataRepository.Import_SetDataBatchStatus(batchId, DREPStatusEnum.Error);
                throw new BODataImporterException(string.Format("Exception while processing batch {0}",
                    batchId),ex);
            }
            AxTrace.TraceExit();
        }

        /// <summary>
        /// Asks the repository for a batch for this machine and thread name. The out values start
        /// empty, and the result is true only when the batch, session and terminal all came back
        /// non-empty. Repository errors are rethrown wrapped in BODataImporterException.
        /// </summary>
        private bool GetBatchToProcess(out string terminalId, out Guid sessionId, out Guid batchId)
        {
            AxTrace.TraceEnter();
            bool result = false;

            sessionId = batchId = Guid.Empty;
            terminalId = string.Empty;
            try
            {
                DataRepository.Import_GetBatchToImport(Environment.MachineName,
                    CurrentStatus.ThreadName,out batchId, out terminalId, out sessionId);

                result =
                    batchId != Guid.Empty && 
                    sessionId != Guid.Empty &&
                    terminalId != string.Empty;
            }
            catch (Exception ex)
            {
                throw new BODataImporterException(string.Format("Error getting batch to import for session {0}.",
                    sessionId),ex);
            }
            return result;
        }


        /// <summary>
        /// Decodes the whole stream as text, loads it as XML and returns the MsgTypeIdentifier text
        /// of the first MsgData/Header found at any depth. It tries UTF-16 little-endian first; if
        /// that text does not load, it rewinds and retries as UTF-8. It throws
        /// BODataImporterException when neither loads or when the header or the identifier element
        /// is missing.
        /// </summary>
        private string GetMessageIdentifier(Stream stream)
        {
            AxTrace.TraceEnter();

            StringBuilder sb = new StringBuilder();
            
            XmlDocument xDoc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the message are not
            // fetched while loading.
            xDoc.XmlResolver = null;
            byte[] buffer = new byte[8192];
            int bytesRead;
            string retVal = string.Empty;
            //before we try reading with the standart encoding
            //try loading with unicode since most likely our input is not utf-8
            try
            {
                while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    // Encoding.Unicode is UTF-16 little-endian. If the decoded text does not load,
                    // whether from the wrong encoding or from bad XML, control goes to the UTF-8
                    // retry after the builder is cleared and the stream rewound.
                    sb.Append(Encoding.Unicode.GetString(buffer, 0, bytesRead));
                }

                xDoc.LoadXml(sb.ToString());
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());

                sb.Length = 0;
                stream.Seek(0, SeekOrigin.Begin);
                // A single Decoder keeps its state between reads, so a UTF-8 character split
                // across two 8192-byte chunks still decodes correctly. The char buffer is sized
                // for the most characters one full chunk can produce.
                Decoder utf8Decoder = Encoding.UTF8.GetDecoder();
                char[] chars = new char[Encoding.UTF8.GetMaxCharCount(buffer.Length)];
                while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    int charCount = utf8Decoder.GetChars(buffer, 0, bytesRead, chars, 0);
                    sb.Append(chars, 0, charCount);
                }

                try
                {
                    xDoc.LoadXml(sb.ToString());
                }
                catch(Exception ex2)
                {
                    //neither encoding helped, so we just throw an exception saying that this is
                    //not xml or the encoding is not supported...
                    throw new BODataImporterException("The incoming data is not valid xml or the byte encoding being used is not supported, we only support Unicode and UTF8.",
                        ex2);
                }
            }

            XmlNode headerNode = null;
            if ((headerNode = xDoc.SelectSingleNode("//MsgData/Header")) == null)
            {
                throw new BODataImporterException("Invalid message structure, no MsgData/Header node.");
            }

            if (headerNode["MsgTypeIdentifier"] == null)
            {
                throw new BODataImporterException("The message header must have a valid MsgTypeIdentifier node.");
            }

            retVal = headerNode["MsgTypeIdentifier"].InnerText;

            return retVal;
        }

        /// <summary>
        /// Creates the handler for the data type and runs its import. Any exception, including the
        /// one ImporterFactory throws for an unknown type, is logged and turned into an Error
        /// result whose error text holds the full exception. This way one bad item does not stop
        /// the batch.
        /// </summary>
        private ImportResultEnum CallAndRunImporter(Guid sessionId, string terminalId, Stream dataToImport,
            ImportSourceEnum dataSource, string dataType, out Guid newDataId, out string errors)
        {
            errors = string.Empty;
            newDataId = Guid.Empty;
            AxTrace.TraceEnter();

            IBODataImporter handler;
            ImportResultEnum result;
            try
            {
                handler = ImporterFactory.CreateMessageHandler(dataType);
                result = handler.ImportData(sessionId, terminalId, dataToImport, dataSource, out newDataId, out errors);
            }
            catch (Exception ex)
            {
                AxTrace.TraceException(String.Format("Exception In Importer for dataType {0}: {1}", dataType, ex));
                AxTrace.TraceException(ex);
                WriteErrorToEventLog(String.Format("Exception In Importer for dataType {0}.", dataType), ex, 0);

                CurrentStatus.LastAction = String.Format("Exception In Importer for dataType {0}: {1}", dataType, ex.Message);
                errors = string.Format("Exception In Importer for dataType {0}: {1}", dataType, ex);

                result = ImportResultEnum.Error;
            }
            return result;
        }

        #endregion Private Methods
        /// <summary>
        /// Guards the one-time load of m_activeDataTypes. It is static, so every instance shares it
        /// along with the list.
        /// </summary>
        static object m_locker = new object();
    }
}
