/*
 * Moves messages from a message queue into a new receive batch. Each work unit asks the scheduler
 * for a queue job for this machine and thread and opens the queue read-only. If the queue holds
 * messages, up to 101 of them are copied into a batch. The job is marked complete and the
 * persistence committed before the copied messages are deleted from the queue, so a failure before
 * the commit leaves every message queued. HasMoreWork is returned whenever a job was found, even
 * with an empty queue, which keeps the back-off at one second.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garvidor.Architectural.ServiceShell.Core;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.MessageQueue;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Database;
using System.IO;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.LorbeRex
{
    public class QueueConnectionThread : BridgeThreadBase
    {
        #region Overrides Of BridgeThreadBase

        public override string ThreadName
        {
            get { return "QueueConnectionThread"; }
        }

        public override TriSateEnum DoWorkUnit()
        {
            Guid jobId = Guid.Empty;
            Guid newBatch;
            // Starts empty so the catch can tell whether the job's queue name had been retrieved
            // when the failure happened.
            string queueName = string.Empty;
            AxTrace.TraceEnter();

            string connectionString;
            string terminalId;
            TriSateEnum retVal = TriSateEnum.Success;

            AEPersistence persistence = new AEPersistence();
            try
            {
                List<MQMailItem> messagesProcessed = null;

                persistence.OpenConnection();

                CurrentStatus.LastAction = string.Format("Searching for Queue job to process");

                Guid companyId;
                if (SchedulerService.GetQueueJobToProcess(System.Environment.MachineName, ThreadName,
                    out jobId, out companyId, out terminalId, out queueName, out connectionString, persistence))
                {
                    CurrentStatus.LastAction = string.Format("Processing queue {0} using connection string {1}", queueName, connectionString);

                    newBatch = Guid.Empty;
                    Guid newSessionId = DataRepository.GetSessionIdForTerminalId(terminalId, persistence);
                    AxTrace.TraceVerbose(string.Format("Created a new session {0}.", newSessionId));


                    using (MQConnection connection = new MQConnection(connectionString))
                    {
                        connection.Open();
                        MQQueue queueToReceive =
                            connection.OpenQueue(queueName, MQQueueAccess.ReadOnly, typeof(MQMailItem));

                        if (queueToReceive.Count > 0)
                        {
                            // Enlisting happens only when the queue has messages, before the first
                            // batch write. The catch aborts only if a transaction is open.
                            persistence.Enlist(EnlistMethodEnum.OnOpen);
                            
                            messagesProcessed = new List<MQMailItem>();

                            //create the batch
                            newBatch = DataRepository.Receive_CreateNewBatch(Environment.MachineName, 
                                CurrentStatus.ThreadName, terminalId, newSessionId, persistence);
                            AxTrace.TraceVerbose(string.Format("Created a new batch {0}.", newBatch));

                            // If batch creation returns an empty id, no messages are loaded, but
                            // the batch is still reported load-complete and the job marked
                            // complete.
                            if (newBatch != Guid.Empty)
                            {
                                int counter = 0;
                                // The limit is checked after each message is added and counter
                                // starts at zero, so the loop stops after the 101st message. Item
                                // k is added while counter is k-1, and the break fires when k-1
                                // reaches 100.
                                int maxCounter = 100;
                                foreach (MQMailItem item in queueToReceive)
                                {
                                    item.LoadMessage();

                                    AxTrace.TraceVerbose(String.Format("Loaded the following message type {0} from the queue, sequence number {1}.",
                                        item.MessageType, item.SequenceNumber));

                                    Guid dataId;
                                    // Non-SAXIF messages are stored as the UTF-16 little-endian
                                    // bytes of the message text.
                                    if(item.MessageType != "MSGTYPE_MAIL_SAXIF")
                                    {
                                        using (MemoryStream newMemoryStream = new MemoryStream(
                                            System.Text.Encoding.Unicode.GetBytes(item.Message)))
                                        {
                                            newMemoryStream.Position = 0;
                                            DataRepository.Receive_AddDataToBatch(newBatch, ReceiveDataType.Instruction,
                                                newMemoryStream, out dataId, persistence);
                                        }
                                    }
                                    else
                                    {
                                        // SAXIF text is round-tripped through UTF-16 and a reader
                                        // back to the same string, then serialised and compressed.
                                        // DataImporterThread recognises this form by its leading
                                        // bytes and turns it back into UTF-8 text.
                                        using (MemoryStream newMemoryStream = new MemoryStream(
                                            System.Text.Encoding.Unicode.GetBytes(item.Message)))
                                        using (StreamReader reader = new StreamReader(newMemoryStream, System.Text.Encoding.Unicode))
                                        using (MemoryStream newMemoryStream2 = new MemoryStream(
                                            Garvidor.Common.Compression.SerialiseAndCompressObject(reader.ReadToEnd())))
                                        {
                                            newMemoryStream2.Position = 0;

                                            DataRepository.Receive_AddDataToBatch(newBatch, ReceiveDataType.Instruction,
                                                newMemoryStream2, out dataId, persistence);
                                        }
                                    }
                                    // Messages are only remembered here; they are deleted from the
                                    // queue after the commit.
                                    messagesProcessed.Add(item);
                                    if (counter >= maxCounter)
                                        break;

                                    counter++;
                                }
                            }

                            DataRepository.Receive_BatchLoadComplete(newBatch, DREPStatusEnum.Completed, persistence);
                        }
                        else
                        {
                            CurrentStatus.LastAction = string.Format("Queue {0} has zero messages to process, no batch created.",queueToReceive.Name);
                            AxTrace.TraceVerbose("No messages on the MQ queue so no need to create a batch");
                        }

                        // The job is marked complete even when the queue was empty. In that case
                        // newBatch is still empty, so no import batch is linked.
                        MarkJobComplete(jobId, newBatch, persistence);

                        persistence.Commit();

                        if (messagesProcessed != null && messagesProcessed.Count > 0)
                        {
                            foreach (MQMailItem item in messagesProcessed)
                            {
                                AxTrace.TraceVerbose(String.Format("Delete the following message type {0} from the queue, sequence number {1} after saving it to DREP.",
                                    item.MessageType, item.SequenceNumber));

                                // If a delete fails, the catch runs after the commit has already
                                // happened, so the batch stays saved while the messages not yet
                                // deleted remain on the queue.
                                item.Delete();
                            }
                        }
                    }

                    retVal = TriSateEnum.HasMoreWork;
                }
                else
                {
                    CurrentStatus.LastAction = string.Format("No Queue job to process");

                    AxTrace.TraceInformation("No Queue job to process");
                }
            }
            catch (Exception ex)
            {
                AxTrace.TraceException("Exception while processing a Queue.");
                AxTrace.TraceException(ex);

                // Failures that come before enlisting, such as an error while claiming the job or
                // opening the queue, find no transaction to roll back.
                if (persistence.IsInTransaction())
                    persistence.Abort();

                if (string.IsNullOrEmpty(queueName))
                    WriteErrorToEventLog("Exception while processing Queue, but the QueueName has not been retrieved yet.", ex, 0);
                else
                    WriteErrorToEventLog(String.Format("Exception while processing Queue {0}.", queueName), ex, 0);

                CurrentStatus.LastAction = string.Format("Exception while processing a Queue: {0}.",ex.Message);
                retVal = TriSateEnum.Exception;
            }
            finally
            {
                if(persistence != null)
                    persistence.Dispose();
            }
            
            return retVal;
        }


        #endregion Overrides Of BridgeThreadBase

        /// <summary>
        /// Reports the job as completed with the given import batch and no export batch, discarding
        /// the data stream the scheduler returns.
        /// </summary>
        private void MarkJobComplete(Guid jobId, Guid importedBatch, Garvidor.Common.Persistence.OraclePersistence persistence)
        {
            Stream dud;
            SchedulerService.FinishQueueWork(jobId, DREPStatusEnum.Completed, importedBatch, Guid.Empty, out dud, persistence);
        }
    }
}
