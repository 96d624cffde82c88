/*
 * Static wrappers over the AEE_SCHEDULER stored procedures in Oracle that hand out queue jobs,
 * finish them, compute a schedule's next run time and reset a machine's schedules. Each call
 * builds a stored-procedure command, binds GUIDs as 16-byte RAW values from Guid.ToByteArray, runs
 * it and wraps any exception in SchedulerServiceException. The queue methods use the caller's
 * persistence and close its connection when done, while the other two open and dispose their own
 * AEPersistence.
 */
using System;
using System.Data;
using System.IO;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.SchedulerService;
using Garvidor.Common;
using Garvidor.Common.MessageQueue;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using Garvidor.Common.Persistence;

namespace Garvidor.Enterprise.LorbeRex
{
    public static class SchedulerService
    {
        /// <summary>
        /// Claims the next queue job for a machine and thread through GetQueueWork. It returns true
        /// only when a job id came back and a connection string was built, which happens only when
        /// a queue name was returned. GetQueueWork already wraps its errors, so a database failure
        /// arrives here wrapped a second time.
        /// </summary>
        public static bool GetQueueJobToProcess(string machineName, string threadName, out Guid JobId, out Guid companyId,
            out string terminalId, out string queueName, out string connectionString, OraclePersistence persistence)
        {
            AxTrace.TraceEnter();
            try
            {
                GetQueueWork(machineName, threadName, out JobId, out companyId, out terminalId, out queueName,
                    out connectionString, persistence);

                if (JobId != Guid.Empty && !String.IsNullOrEmpty(connectionString))
                {
                    return true;
                }
                return false;
            }
            catch(Exception ex)
            {
                throw new SchedulerServiceException(ex);
            }
        }

        /// <summary>
        /// Calls the CALCULATENEXTRUNTIME function with a schedule id and the last run time, and
        /// returns the date it computes as a DateTime.
        /// </summary>
        public static DateTime CalculateNextRuntime(Guid scheduleId, DateTime lastRunTime)
        {
            using (OraclePersistence persistence = new Database.AEPersistence())
            {
                OracleCommand command = new OracleCommand("AEE_SCHEDULER.CALCULATENEXTRUNTIME",
                                                          persistence.OpenConnection().OracleConnection);
                try
                {
                    command.CommandType = CommandType.StoredProcedure;
                    // ODP.NET binds parameters by position unless BindByName is set, and it is not
                    // set here. So the return-value parameter must be added first, and the rest
                    // must follow in the function's parameter order.
                    OracleParameter outNextActiveDate =
                        command.Parameters.Add(new OracleParameter("returnValue", OracleDbType.Date));
                    outNextActiveDate.Direction = ParameterDirection.ReturnValue;
                    OracleParameter inScheduleId =
                        command.Parameters.Add(new OracleParameter("scheduleId", OracleDbType.Raw, 16));
                    // Guid.ToByteArray stores the first three groups little-endian, so the RAW
                    // bytes are ordered differently from the GUID's text form. new Guid(byte[])
                    // reverses this when reading.
                    inScheduleId.Value = scheduleId.ToByteArray();
                    OracleParameter inLastRunTime =
                        command.Parameters.Add(new OracleParameter("lastRunTime", OracleDbType.Date));
                    inLastRunTime.Value = lastRunTime;

                    command.ExecuteNonQuery();

                    return ((OracleDate) outNextActiveDate.Value).Value;
                }
                catch (Exception ex)
                {
                    throw new SchedulerServiceException(ex);
                }
                finally
                {
                    command.Dispose();
                }
            }
        }


        /// <summary>
        /// Records a queue job's final status with its optional import and export batches, and
        /// returns the BLOB the procedure outputs as an in-memory stream. The caller's connection
        /// is opened here and closed in the finally block whether or not the call succeeds.
        /// </summary>
        public static void FinishQueueWork(Guid jobId, DREPStatusEnum status, Guid importBatch, Guid exportBatch,
                                           out Stream outData, OraclePersistence persistence)
        {
            OracleCommand command = new OracleCommand("AEE_SCHEDULER.FINISHQUEUEWORK",
                                                      persistence.OpenConnection().OracleConnection);
            try
            {
                command.CommandType = CommandType.StoredProcedure;
                OracleParameter inJobId = command.Parameters.Add(new OracleParameter("inJobId", OracleDbType.Raw, 16));
                inJobId.Value = jobId.ToByteArray();
                OracleParameter inStatus = command.Parameters.Add(new OracleParameter("inStatus", OracleDbType.Int32));
                inStatus.Value = (int) status;
                OracleParameter inImportBatch =
                    command.Parameters.Add(new OracleParameter("inImportBatch_FK", OracleDbType.Raw, 16));
                // An empty batch id is sent as null instead of a RAW value, so no batch is linked.
                inImportBatch.Value = (importBatch == Guid.Empty ? null : importBatch.ToByteArray());
                OracleParameter inExportBatch =
                    command.Parameters.Add(new OracleParameter("inExportBatch_FK", OracleDbType.Raw, 16));
                inExportBatch.Value = (exportBatch == Guid.Empty ? null : exportBatch.ToByteArray());
                OracleParameter outDataParam = command.Parameters.Add(new OracleParameter("outData", OracleDbType.Blob));
                outDataParam.Direction = ParameterDirection.Output;

                command.ExecuteNonQuery();

                // The BLOB's whole content is copied into a MemoryStream before the OracleBlob is
                // disposed, so outData stays readable afterwards.
                using (OracleBlob blob = (OracleBlob) outDataParam.Value)
                {
                    outData = new MemoryStream(blob.Value);
                }
            }
            catch (Exception ex)
            {
                throw new SchedulerServiceException(ex);
            }
            finally
            {
                command.Dispose();
                persistence.CloseConnection();
            }
        }


        /// <summary>
        /// Asks GETQUEUEWORK for a job assigned to the machine and thread and unpacks its outputs.
        /// These are the job and company ids, the terminal, the queue name, and the queue manager,
        /// connection and channel parts from which an MQ connection string is built. Null job,
        /// company or terminal values become Guid.Empty or an empty string.
        /// </summary>
        public static void GetQueueWork(string machineName, string threadId, out Guid jobId, out Guid companyId,
                                        out string terminalId, out string queueName, out string connectionString,
                                        OraclePersistence persistence)
        {
            // Set first so it stays empty whenever no queue name comes back, which is how
            // GetQueueJobToProcess tells that there is no work.
            connectionString = String.Empty;
            OracleCommand command = new OracleCommand("AEE_SCHEDULER.GETQUEUEWORK",
                                                      persistence.OpenConnection().OracleConnection);
            try
            {
                command.CommandType = CommandType.StoredProcedure;

                OracleParameter inMachineName =
                    command.Parameters.Add(new OracleParameter("inMACHINENAME", OracleDbType.Varchar2, 255));
                inMachineName.Value = machineName;

                OracleParameter inThreadId =
                    command.Parameters.Add(new OracleParameter("inTHREADID", OracleDbType.Varchar2, 255));
                inThreadId.Value = threadId;

                OracleParameter outJobId = command.Parameters.Add(new OracleParameter("outJobId", OracleDbType.Raw, 16));
                outJobId.Direction = ParameterDirection.Output;

                OracleParameter outQueueName =
                    command.Parameters.Add(new OracleParameter("outQueueName", OracleDbType.Varchar2, 48));
                outQueueName.Direction = ParameterDirection.Output;

                OracleParameter outQueueManager =
                    command.Parameters.Add(new OracleParameter("outQueueManager", OracleDbType.Varchar2, 48));
                outQueueManager.Direction = ParameterDirection.Output;

                OracleParameter outCompany =
                    command.Parameters.Add(new OracleParameter("outCompany", OracleDbType.Varchar2, 32));
                outCompany.Direction = ParameterDirection.Output;

                OracleParameter outTerminalId =
                    command.Parameters.Add(new OracleParameter("outTerminalId", OracleDbType.Varchar2, 16));
                outTerminalId.Direction = ParameterDirection.Output;

                OracleParameter outConnectionString =
                    command.Parameters.Add(new OracleParameter("outConnectionString", OracleDbType.Varchar2, 255));
                outConnectionString.Direction = ParameterDirection.Output;

                OracleParameter outChannelName =
                    command.Parameters.Add(new OracleParameter("outChannelName", OracleDbType.Varchar2, 255));
                outChannelName.Direction = ParameterDirection.Output;

                command.ExecuteNonQuery();

                // A null RAW gives Guid.Empty; otherwise its 16 bytes are turned back into the
                // Guid.
                jobId = (((OracleBinary)outJobId.Value).IsNull) ? Guid.Empty : new Guid(((OracleBinary)outJobId.Value).Value);
                queueName = outQueueName.Value.ToString();
                string queueManager = outQueueManager.Value.ToString();
                // The company value arrives as a VARCHAR2 string and is converted by
                // DataConversions rather than from bytes.
                companyId = ((((INullable)outCompany.Value).IsNull)
                                 ? Guid.Empty
                                 : DataConversions.ConvertOracleRawToGuid(outCompany.Value.ToString()));
                terminalId = ((((INullable)outTerminalId.Value).IsNull)
                                  ? String.Empty
                                  : outTerminalId.Value.ToString());
                // The outConnectionString value is used only as one part of the MQ connection
                // string, together with the queue manager and the channel.
                string apcName = outConnectionString.Value.ToString();
                string channelName = outChannelName.Value.ToString();
                if (!String.IsNullOrEmpty(queueName))
                {
                    connectionString = MQConnection.BuildConnectionStringFromParts(queueManager, apcName, channelName);
                }
            }
            catch (Exception ex)
            {
                throw new SchedulerServiceException(ex);
            }
            finally
            {
                command.Dispose();
                persistence.CloseConnection();
            }
        }

        /// <summary>
        /// Calls RESETSCHEDULESFORMACHINE for the given machine name on its own connection; nothing
        /// is returned.
        /// </summary>
        public static void ResetSchedulesForMachine(string machineName)
        {
            using (OraclePersistence persistence = new Database.AEPersistence())
            {
                OracleCommand command = new OracleCommand("AEE_SCHEDULER.RESETSCHEDULESFORMACHINE",
                                                          persistence.OpenConnection().OracleConnection);
                try
                {
                    command.CommandType = CommandType.StoredProcedure;
                    OracleParameter inMachineName =
                        command.Parameters.Add(new OracleParameter("inMachineName", OracleDbType.Varchar2));
                    inMachineName.Value = machineName;

                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw new SchedulerServiceException(ex);
                }
                finally
                {
                    command.Dispose();
                }
            }
        }
    }
}
