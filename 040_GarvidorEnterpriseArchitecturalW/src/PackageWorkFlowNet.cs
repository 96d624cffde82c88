/*
 * Wraps the stored procedures of the WorkFlowPackage_NET Oracle package, plus one in
 * GENERALFUNCTIONS, as static calls for the assessment workflow. They record transactions, list
 * the event types a source status allows for a company or work provider, read and update workflow
 * status, and look up trace, user, company and workflow-definition data. Nearly every method
 * follows one pattern: open the connection through the caller's OraclePersistence, build a
 * stored-procedure OracleCommand, bind Guids as 16-byte RAW values, execute, read any outputs, and
 * close the connection in a finally block. RAW outputs go back to Guids through
 * ConvertToOracleGuid, string outputs through GetOutputString or a plain ToString. Every
 * list-returning event query funnels into ExecuteGetAvailablesEvents.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common;

namespace Garvidor.Enterprise.Architectural.WorkFlowNet
{

    /// <summary>
    /// Class Package
    /// </summary>
    public static class PackageWorkFlowNet
    {
        #region Public Methods
        /// <summary>
        /// Saves the transaction.
        /// </summary>
        /// <param name="assessmentObid">The assessment obid.</param>
        /// <param name="eventTypeObid">The event type obid.</param>
        /// <param name="aeeBusRoleObid">The AEE bus role obid.</param>
        /// <param name="persistance">The persistance.</param>
        /// <returns>True if the transaction was saved</returns>
        public static bool SaveTransaction(Guid assessmentObid, Guid eventTypeObid, Guid aeeBusRoleObid, OraclePersistence persistance)
        {
            bool isSaved;
            // The connection is opened while the command is built, before the try, so the finally
            // below closes what this call opened.
            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.INSERTTRANSACTIONS", persistance.OpenConnection().OracleConnection);

            try
            {
                // Without StoredProcedure the text would be sent as SQL rather than run as the
                // package procedure.
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter cParameter;

                // ODP.NET binds by position unless BindByName is set, so these Add calls must
                // follow the procedure's parameter order; the names do not decide the binding.
                cParameter = cmd.Parameters.Add(new OracleParameter("inASSESSMENT_FK", OracleDbType.Raw));
                // Guid.ToByteArray gives 16 bytes, which fill the RAW column. Reading back with
                // new Guid(byte[]) restores the same Guid, so the two conversions must stay
                // paired.
                cParameter.Value = assessmentObid.ToByteArray();

                cParameter = cmd.Parameters.Add(new OracleParameter("inAEEBUSROLE", OracleDbType.Raw));
                cParameter.Value = aeeBusRoleObid.ToByteArray();

                cParameter = cmd.Parameters.Add(new OracleParameter("inEVENTTYPE", OracleDbType.Raw));
                cParameter.Value = eventTypeObid.ToByteArray();

                // No result set or output is read; only failure or success of the insert matters.
                cmd.ExecuteNonQuery();

                // The result is true whenever the method returns normally. Any failure leaves
                // through the exception below, so callers never receive false from this method.
                isSaved = true;
            }
            catch (Exception e)
            {
                // The new System.Exception carries only the original message text and no inner
                // exception. An OracleException raised by the call therefore reaches callers as a
                // plain Exception.
                throw new Exception(e.Message);
            }
            finally
            {
                // Runs on success and on failure alike, so the connection opened in the command
                // constructor is released even when the insert throws.
                persistance.CloseConnection();
            }

            // Reached only after ExecuteNonQuery succeeded, so the value is always true here.
            return isSaved;
        }

        /// <summary>
        /// Saves the transaction by event type code.
        /// </summary>
        /// <param name="assessmentObid">The assessment obid.</param>
        /// <param name="eventTypeCode">The event type code.</param>
        /// <param name="aeeBusRoleObid">The AEE bus role obid.</param>
        /// <param name="persistance">The persistance.</param>
        /// <returns>True if the transaction was saved</returns>
        public static bool SaveTransaction(Guid assessmentObid, string eventTypeCode, Guid aeeBusRoleObid, OraclePersistence persistance)
        {
            bool isSaved;
            // Same flow as the Guid overload, but it calls the CODE variant of the insert
            // procedure, which takes the event type by its code instead of by its OBID.
            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.INSERTTRANSACTIONSCODE", persistance.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter cParameter;

                cParameter = cmd.Parameters.Add(new OracleParameter("inASSESSMENT_FK", OracleDbType.Raw));
                cParameter.Value = assessmentObid.ToByteArray();

                cParameter = cmd.Parameters.Add(new OracleParameter("inAEEBUSROLE", OracleDbType.Raw));
                cParameter.Value = aeeBusRoleObid.ToByteArray();

                // The event code is bound as Varchar2 while the other two keys stay RAW, matching
                // the CODE procedure's third parameter.
                cParameter = cmd.Parameters.Add(new OracleParameter("inEVENTTYPECODE", OracleDbType.Varchar2));
                // Trim strips surrounding spaces, so for example " AB " is sent as "AB". A null
                // code throws NullReferenceException here, which the catch below turns into a
                // plain Exception.
                cParameter.Value = eventTypeCode.Trim();

                cmd.ExecuteNonQuery();

                // As in the other overload, true is the only value this method can return.
                isSaved = true;
            }
            catch (Exception e)
            {
                // Rethrows with only the message, the same behaviour as the Guid overload.
                throw new Exception(e.Message);
            }
            finally
            {
                persistance.CloseConnection();
            }

            return isSaved;
        }
        #endregion

        #region Methods to get the available EventTypes

        /// <summary>
        /// Gets the availables events for company.
        /// </summary>
        /// <param name="sourceStatusId">The source status id.</param>
        /// <param name="companyId">The original company id.</param>
        /// <param name="persistance">The persistance.</param>
        /// <returns>A list of EventType</returns>
        public static List<EventType> GetAvailablesEventsForCompany(Guid sourceStatusId, Guid companyId, OraclePersistence persistance)
        {
            List<EventType> availableEvents;
            try
            {
                // The list is filled in the procedure's positional order and handed to
                // ExecuteGetAvailablesEvents, which adds each parameter to the command in that
                // order.
                List<OracleParameter> lstParameters = new List<OracleParameter>();

                OracleParameter dataParamter = new OracleParameter("inSOURCESTATUS", OracleDbType.Raw);
                dataParamter.Value = sourceStatusId.ToByteArray();
                lstParameters.Add(dataParamter);

                dataParamter = new OracleParameter("inCOMPANYID", OracleDbType.Raw);
                dataParamter.Value = companyId.ToByteArray();
                lstParameters.Add(dataParamter);

                dataParamter = new OracleParameter("inSESSIONID", OracleDbType.Raw);
                // This overload shares GetEventsForCompany with the session-id overload below and
                // differs only in setting inSESSIONID to null instead of a session Guid.
                dataParamter.Value = null;
                lstParameters.Add(dataParamter);

                // The ref cursor output must keep the name outEvent, because
                // ExecuteGetAvailablesEvents looks it up by that exact name after execution.
                dataParamter = new OracleParameter("outEvent", OracleDbType.RefCursor);
                dataParamter.Direction = ParameterDirection.Output;
                lstParameters.Add(dataParamter);

                // Only the procedure name is passed; the helper prefixes it with the
                // WorkFlowPackage_NET package name.
                availableEvents = ExecuteGetAvailablesEvents("GetEventsForCompany", lstParameters, persistance);
            }
            catch (Exception ex)
            {
                // Exceptions from the helper are already plain Exceptions holding a message, and
                // this line wraps that message once more.
                throw new Exception(ex.Message);
            }
            return availableEvents;
        }

        /// <summary>
        /// Gets the availables events for company checking aeebusrole
        /// </summary>
        /// <param name="sourceStatusId"></param>
        /// <param name="companyId"></param>
        /// <param name="aeeBusRoleObid"></param>
        /// <param name="persistance"></param>
        /// <returns></returns>
        public static List<EventType> GetAvailablesEventsForCompanyCheckAeebusrole(Guid sourceStatusId, Guid companyId, Guid aeeBusRoleObid, OraclePersistence persistance)
        {
            List<EventType> availableEvents;
            try
            {
                List<OracleParameter> lstParameters = new List<OracleParameter>();

                OracleParameter dataParamter = new OracleParameter("inSOURCESTATUS", OracleDbType.Raw);
                dataParamter.Value = sourceStatusId.ToByteArray();
                lstParameters.Add(dataParamter);

                dataParamter = new OracleParameter("inCOMPANYID", OracleDbType.Raw);
                dataParamter.Value = companyId.ToByteArray();
                lstParameters.Add(dataParamter);

                // The ABR variants replace the session slot with the AEE bus role id, so the third
                // bound value means something different for each procedure.
                dataParamter = new OracleParameter("inAEEBUSROLEID", OracleDbType.Raw);
                dataParamter.Value = aeeBusRoleObid.ToByteArray();
                lstParameters.Add(dataParamter);

                dataParamter = new OracleParameter("outEvent", OracleDbType.RefCursor);
                dataParamter.Direction = ParameterDirection.Output;
                lstParameters.Add(dataParamter);

                // GetEventsForCompanyABR is the bus-role-checking counterpart of
                // GetEventsForCompany, with the same four-parameter shape and the same cursor
                // name.
                availableEvents = ExecuteGetAvailablesEvents("GetEventsForCompanyABR", lstParameters, persistance);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return availableEvents;
        }

        /// <summary>
        /// Gets the availables events for company.
        /// </summary>
        /// <param name="sourceStatusId">The source status id.</param>
        /// <param name="companyId">The original company id.</param>
        /// <param name="sessionId">The session id.</param>
        /// <param name="persistance">The persistance.</param>
        /// <returns>A list of EventType</returns>
        public static List<EventType> GetAvailablesEventsForCompany(Guid sourceStatusId, Guid companyId, Guid sessionId, OraclePersistence persistance)
        {
            List<EventType> availableEvents;
            try
            {
                List<OracleParameter> lstParameters = new List<OracleParameter>();

                OracleParameter dataParamter = new OracleParameter("inSOURCESTATUS", OracleDbType.Raw);
                dataParamter.Value = sourceStatusId.ToByteArray();
                lstParameters.Add(dataParamter);

                dataParamter = new OracleParameter("inCOMPANYID", OracleDbType.Raw);
                dataParamter.Value = companyId.ToByteArray();
                lstParameters.Add(dataParamter);

                dataParamter = new OracleParameter("inSESSIONID", OracleDbType.Raw);
                // Unlike the overload above, the caller's session id is bound here, so the same
                // GetEventsForCompany procedure receives a non-null third argument.
                dataParamter.Value = sessionId.ToByteArray();
                lstParameters.Add(dataParamter);

                dataParamter = new OracleParameter("outEvent", OracleDbType.RefCursor);
                dataParamter.Direction = ParameterDirection.Output;
                lstParameters.Add(dataParamter);

                // This is the same procedure name as the null-session overload; both paths return
                // results through the shared helper.
                availableEvents = ExecuteGetAvailablesEvents("GetEventsForCompany", lstParameters, persistance);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return availableEvents;
        }

        /// <summary>
        /// Gets the availables events for work provider.
        /// </summary>
        /// <param name="sourceStatusId">The source status id.</param>
        /// <param name="workProviderId">The original wp id.</param>
        /// <param name="persistance">The persistance.</param>
        /// <returns>A list of EventType</returns>
        public static List<EventType> GetAvailablesEventsForWp(Guid sourceStatusId, Guid workProviderId, OraclePersistence persistance)
        {
            List<EventType> availableEvents;
            try
            {
                List<OracleParameter> lstParameters = new List<OracleParameter>();

                OracleParameter dataParamter = new OracleParameter("inSOURCESTATUS", OracleDbType.Raw);
                dataParamter.Value = sourceStatusId.ToByteArray();
                lstParameters.Add(dataParamter);

                dataParamter = new OracleParameter("inWORKPROVIDERID", OracleDbType.Raw);
                dataParamter.Value = workProviderId.ToByteArray();
                lstParameters.Add(dataParamter);

                dataParamter = new OracleParameter("inSESSIONID", OracleDbType.Raw);
                // The work-provider-id overload without a session also sends null in the session
                // slot, mirroring the company variant.
                dataParamter.Value = null;
                lstParameters.Add(dataParamter);

                dataParamter = new OracleParameter("outEvent", OracleDbType.RefCursor);
                dataParamter.Direction = ParameterDirection.Output;
                lstParameters.Add(dataParamter);

                // GetEventsForWPID is shared with the session overload further down; only the
                // inSESSIONID value differs between them.
                availableEvents = ExecuteGetAvailablesEvents("GetEventsForWPID", lstParameters, persistance);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return availableEvents;
        }

        /// <summary>
        /// Gets the availables events for work provider checking aeebusrole.
        /// </summary>
        /// <param name="sourceStatusId">The source status id.</param>
        /// <param name="workProviderId">The original wp id.</param>
        /// <param name="aeeBusRoleObid">The busrole id</param>
        /// <param name="persistance">The persistance.</param>
        /// <returns>A list of EventType</returns>
        public static List<EventType> GetAvailablesEventsForWpCheckAeebusrole(Guid sourceStatusId, Guid workProviderId, Guid aeeBusRoleObid, OraclePersistence persistance)
        {
            List<EventType> availableEvents;
            try
            {
                List<OracleParameter> lstParameters = new List<OracleParameter>();

                OracleParameter dataParamter = new OracleParameter("inSOURCESTATUS", OracleDbType.Raw);
                dataParamter.Value = sourceStatusId.ToByteArray();
                lstParameters.Add(dataParamter);

                dataParamter = new OracleParameter("inWORKPROVIDERID", OracleDbType.Raw);
                dataParamter.Value = workProviderId.ToByteArray();
                lstParameters.Add(dataParamter);

                dataParamter = new OracleParameter("inAEEBUSROLEID", OracleDbType.Raw);
                dataParamter.Value = aeeBusRoleObid.ToByteArray();
                lstParameters.Add(dataParamter);

                dataParamter = new OracleParameter("outEvent", OracleDbType.RefCursor);
                dataParamter.Direction = ParameterDirection.Output;
                lstParameters.Add(dataParamter);

                // Bus-role variant for work providers identified by OBID. The third parameter
                // carries the bus role instead of a session.
                availableEvents = ExecuteGetAvailablesEvents("GetEventsForWPIDABR", lstParameters, persistance);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return availableEvents;
        }

        /// <summary>
        /// Gets the availables events for work provider.
        /// </summary>
        /// <param name="sourceStatusId">The source status id.</param>
        /// <param name="workProviderId">The original wp id.</param>
        /// <param name="sessionId">The session id.</param>
        /// <param name="persistance">The persistance.</param>
        /// <returns>A list of EventType</returns>
        public static List<EventType> GetAvailablesEventsForWp(Guid sourceStatusId, Guid workProviderId, Guid sessionId, OraclePersistence persistance)
        {
            List<EventType> availableEvents;
            try
            {
                List<OracleParameter> lstParameters = new List<OracleParameter>();

                OracleParameter dataParamter = new OracleParameter("inSOURCESTATUS", OracleDbType.Raw);
                dataParamter.Value = sourceStatusId.ToByteArray();
                lstParameters.Add(dataParamter);

                dataParamter = new OracleParameter("inWORKPROVIDERID", OracleDbType.Raw);
                dataParamter.Value = workProviderId.ToByteArray();
                lstParameters.Add(dataParamter);

                dataParamter = new OracleParameter("inSESSIONID", OracleDbType.Raw);
                dataParamter.Value = sessionId.ToByteArray();
                lstParameters.Add(dataParamter);

                dataParamter = new OracleParameter("outEvent", OracleDbType.RefCursor);
                dataParamter.Direction = ParameterDirection.Output;
                lstParameters.Add(dataParamter);

                // Same procedure as the null-session work-provider overload, now with a session id
                // bound.
                availableEvents = ExecuteGetAvailablesEvents("GetEventsForWPID", lstParameters, persistance);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return availableEvents;
        }

        /// <summary>
        /// Gets the availables events for work provider.
        /// </summary>
        /// <param name="sourceStatusId">The source status id.</param>
        /// <param name="workProviderCode">The original wp code.</param>
        /// <param name="persistance">The persistance.</param>
        /// <returns>A list of EventType</returns>
        public static List<EventType> GetAvailablesEventsForWp(Guid sourceStatusId, int workProviderCode, OraclePersistence persistance)
        {
            List<EventType> availableEvents;
            try
            {
                List<OracleParameter> lstParameters = new List<OracleParameter>();

                OracleParameter dataParamter = new OracleParameter("inSOURCESTATUS", OracleDbType.Raw);
                dataParamter.Value = sourceStatusId.ToByteArray();
                lstParameters.Add(dataParamter);

                // The code-based overloads identify the work provider by a numeric code bound as
                // Int32 rather than by a RAW OBID, so they call the Code procedures.
                dataParamter = new OracleParameter("inWORKPROVIDERCODE", OracleDbType.Int32);
                dataParamter.Value = workProviderCode;
                lstParameters.Add(dataParamter);

                dataParamter = new OracleParameter("inSESSIONID", OracleDbType.Raw);
                dataParamter.Value = null;
                lstParameters.Add(dataParamter);

                dataParamter = new OracleParameter("outEvent", OracleDbType.RefCursor);
                dataParamter.Direction = ParameterDirection.Output;
                lstParameters.Add(dataParamter);

                // GetEventsForWPCode is also used by the session overload below; here the session
                // is null.
                availableEvents = ExecuteGetAvailablesEvents("GetEventsForWPCode", lstParameters, persistance);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return availableEvents;
        }

        /// <summary>
        /// Gets the availables events for work provider checking aeebusrole.
        /// </summary>
        /// <param name="sourceStatusId">The source status id.</param>
        /// <param name="workProviderCode">The original wp code.</param>
        /// <param name="aeeBusRoleObid">The busrole id</param>
        /// <param name="persistance">The persistance.</param>
        /// <returns>A list of EventType</returns>
        public static List<EventType> GetAvailablesEventsForWpCheckAeebusrole(Guid sourceStatusId, int workProviderCode, Guid aeeBusRoleObid, OraclePersistence persistance)
        {
            List<EventType> availableEvents;
            try
            {
                List<OracleParameter> lstParameters = new List<OracleParameter>();

                OracleParameter dataParamter = new OracleParameter("inSOURCESTATUS", OracleDbType.Raw);
                dataParamter.Value = sourceStatusId.ToByteArray();
                lstParameters.Add(dataParamter);

                dataParamter = new OracleParameter("inWORKPROVIDERCODE", OracleDbType.Int32);
                dataParamter.Value = workProviderCode;
                lstParameters.Add(dataParamter);

                dataParamter = new OracleParameter("inAEEBUSROLEID", OracleDbType.Raw);
                dataParamter.Value = aeeBusRoleObid.ToByteArray();
                lstParameters.Add(dataParamter);

                dataParamter = new OracleParameter("outEvent", OracleDbType.RefCursor);
                dataParamter.Direction = ParameterDirection.Output;
                lstParameters.Add(dataParamter);

                // Bus-role variant keyed by the numeric work provider code.
                availableEvents = ExecuteGetAvailablesEvents("GetEventsForWPCodeABR", lstParameters, persistance);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return availableEvents;
        }

        /// <summary>
        /// Gets the availables events for work provider.
        /// </summary>
        /// <param name="sourceStatusId">The source status id.</param>
        /// <param name="workProviderCode">The original wp code.</param>
        /// <param name="sessionId">The session id.</param>
        /// <param name="persistance">The persistance.</param>
        /// <returns>A list of EventType</returns>
        public static List<EventType> GetAvailablesEventsForWp(Guid sourceStatusId, int workProviderCode, Guid sessionId, OraclePersistence persistance)
        {
            List<EventType> availableEvents;
            try
            {
                List<OracleParameter> lstParameters = new List<OracleParameter>();

                OracleParameter dataParamter = new OracleParameter("inSOURCESTATUS", OracleDbType.Raw);
                dataParamter.Value = sourceStatusId.ToByteArray();
                lstParameters.Add(dataParamter);

                dataParamter = new OracleParameter("inWORKPROVIDERCODE", OracleDbType.Int32);
                dataParamter.Value = workProviderCode;
                lstParameters.Add(dataParamter);

                dataParamter = new OracleParameter("inSESSIONID", OracleDbType.Raw);
                dataParamter.Value = sessionId.ToByteArray();
                lstParameters.Add(dataParamter);

                dataParamter = new OracleParameter("outEvent", OracleDbType.RefCursor);
                dataParamter.Direction = ParameterDirection.Output;
                lstParameters.Add(dataParamter);

                // Same procedure as the code overload without a session, now with the session id
                // set.
                availableEvents = ExecuteGetAvailablesEvents("GetEventsForWPCode", lstParameters, persistance);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return availableEvents;
        }

        /// <summary>
        /// Executes the get availables events.
        /// </summary>
        /// <param name="storedProcedure">The stored procedure.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="persistance">The persistance.</param>
        /// <returns>A list of valid EventTypes</returns>
        private static List<EventType> ExecuteGetAvailablesEvents(string storedProcedure, List<OracleParameter> parameters, OraclePersistence persistance)
        {
            // Starts empty, so a null cursor or a cursor with no rows yields an empty list rather
            // than null.
            List<EventType> availableEvents = new List<EventType>();
            // Every event query routes here with only its procedure name, so all of them run
            // inside the WorkFlowPackage_NET package.
            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET." + storedProcedure, persistance.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                // The caller's list order becomes the binding order, because binding is positional
                // by default.
                foreach (OracleParameter parameter in parameters)
                {
                    cmd.Parameters.Add(parameter);
                }

                // ExecuteNonQuery is enough to populate the ref cursor output; its rows are read
                // afterwards through a data reader.
                cmd.ExecuteNonQuery();

                // A null cursor is recognised by its text form equalling the literal "null". In
                // that case no reader is opened and the empty list is returned.
                if (((System.Data.Common.DbParameter)cmd.Parameters["outEvent"]).Value.ToString() != "null")
                {
                    // The output value is cast to OracleRefCursor, and its GetDataReader yields
                    // the rows the procedure opened.
                    OracleDataReader oRdr = ((OracleRefCursor)((System.Data.Common.DbParameter)cmd.Parameters["outEvent"]).Value).GetDataReader();
                    while (oRdr.Read())
                    {
                        EventType evRow = new EventType();
                        // Column 0 is a RAW OBID; its byte array is turned back into a Guid by the
                        // constructor on the next line.
                        byte[] value = oRdr.GetOracleBinary(0).Value;
                        evRow.OID.OBID = new Guid(value);
                        evRow.Code = oRdr.GetString(1);
                        evRow.EventName = oRdr.GetString(2);
                        evRow.Description = oRdr.GetString(3);
                        // Column 4 is an integer cast straight to EventTypeEnum, so each row must
                        // supply the five columns in this order: id, code, name, description,
                        // type.
                        evRow._EventType = (EventTypeEnum)oRdr.GetInt32(4);
                        availableEvents.Add(evRow);
                    }
                    // The reader is closed once every row has been copied into EventType objects.
                    oRdr.Close();
                }

            }
            catch (Exception ex)
            {
                // Reader and execution errors are rethrown as a plain Exception holding only the
                // message.
                throw new Exception(ex.Message);
            }
            finally
            {
                // The connection is closed here rather than in the public callers, which do no
                // connection handling of their own.
                persistance.CloseConnection();
            }
            // Each EventType in the list reflects one cursor row, in the order the procedure
            // returned them.
            return availableEvents;
        }
        #endregion

        #region Methods against WF Tables
        /// <summary>
        /// Gets the change status information.
        /// </summary>
        /// <param name="assessmentId">The assessment id.</param>
        /// <param name="requestedById">The requested by id.</param>
        /// <param name="persistance">The persistance.</param>
        /// <param name="originalAssessmentIsRepairer">if set to <c>true</c> [original assessment is repairer].</param>
        /// <param name="createNewAssessment">if set to <c>true</c> [create new assessment].</param>
        /// <param name="sourceCompanyId">The source company id.</param>
        /// <param name="assessmentObidToSend">The assessment obid to send.</param>
        /// <param name="companyIdToSend">The company id to send.</param>
        /// <param name="wfDefinitionId">The wf definition id.</param>
        /// <param name="sourceSnapShotId">The source snap shot id.</param>
        /// <param name="targetSnapShotId">The target snap shot id.</param>
        /// <param name="requestedByCompanyId">The requested by company id.</param>
        public static void GetChangeStatusInformation(Guid assessmentId, Guid requestedById, OraclePersistence persistance,
                                                      out bool originalAssessmentIsRepairer, out bool createNewAssessment,
                                                      out Guid sourceCompanyId, out Guid assessmentObidToSend, out Guid companyIdToSend,
                                                      out Guid wfDefinitionId, out Guid sourceSnapShotId, out Guid targetSnapShotId
                                                      , out Guid requestedByCompanyId)
        {
            // Some outputs get defaults up front; all of them are overwritten from the procedure's
            // outputs when execution succeeds.
            originalAssessmentIsRepairer = false;
            assessmentObidToSend = Guid.Empty;
            companyIdToSend = Guid.Empty;
            sourceSnapShotId = Guid.Empty;
            targetSnapShotId = Guid.Empty;
            // Nine outputs come back from one call, so callers receive the whole change-status
            // context in a single round trip.
            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.GetChangeStatusInformation", persistance.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter param;

                param = cmd.Parameters.Add(new OracleParameter("inAssessmenId", OracleDbType.Raw));
                param.Value = assessmentId.ToByteArray();

                param = cmd.Parameters.Add(new OracleParameter("inRequestedById", OracleDbType.Raw));
                param.Value = requestedById.ToByteArray();

                // The two flag outputs are integers and are turned into booleans after execution.
                param = cmd.Parameters.Add(new OracleParameter("outIsRepairer", OracleDbType.Int32));
                param.Direction = ParameterDirection.Output;

                param = cmd.Parameters.Add(new OracleParameter("outCreateNew", OracleDbType.Int32));
                param.Direction = ParameterDirection.Output;

                // Size 16 reserves room for the 16-byte Guid representation each RAW output
                // carries.
                param = cmd.Parameters.Add(new OracleParameter("outSourceCompaniId", OracleDbType.Raw));
                param.Size = 16;
                param.Direction = ParameterDirection.Output;

                param = cmd.Parameters.Add(new OracleParameter("outAssessmentObidToSend", OracleDbType.Raw));
                param.Size = 16;
                param.Direction = ParameterDirection.Output;

                param = cmd.Parameters.Add(new OracleParameter("outCompanyIdToSend", OracleDbType.Raw));
                param.Size = 16;
                param.Direction = ParameterDirection.Output;

                param = cmd.Parameters.Add(new OracleParameter("outWFDefinition", OracleDbType.Raw));
                param.Size = 16;
                param.Direction = ParameterDirection.Output;

                param = cmd.Parameters.Add(new OracleParameter("outSourceSnapShotId", OracleDbType.Raw));
                param.Size = 16;
                param.Direction = ParameterDirection.Output;

                param = cmd.Parameters.Add(new OracleParameter("outTargetSnapShotId", OracleDbType.Raw));
                param.Size = 16;
                param.Direction = ParameterDirection.Output;

                param = cmd.Parameters.Add(new OracleParameter("outReqCompanyId", OracleDbType.Raw));
                param.Size = 16;
                param.Direction = ParameterDirection.Output;

                // Outputs can only be read after execution, which is why all conversion happens
                // below this call.
                cmd.ExecuteNonQuery();

                // The flag is parsed from its text form, and any nonzero value means true. For
                // example, 1 or 2 gives true and 0 gives false.
                originalAssessmentIsRepairer = (Convert.ToInt32(((System.Data.Common.DbParameter)cmd.Parameters["outIsRepairer"]).Value.ToString()) == 0 ? false : true);
                createNewAssessment = (Convert.ToInt32(((System.Data.Common.DbParameter)cmd.Parameters["outCreateNew"]).Value.ToString()) == 0 ? false : true);
                // ConvertToOracleGuid maps a NULL RAW output to Guid.Empty, so callers should test
                // outputs such as sourceCompanyId against Guid.Empty rather than null.
                sourceCompanyId = ConvertToOracleGuid((OracleParameter)cmd.Parameters["outSourceCompaniId"]);
                assessmentObidToSend = ConvertToOracleGuid((OracleParameter)cmd.Parameters["outAssessmentObidToSend"]);
                companyIdToSend = ConvertToOracleGuid((OracleParameter)cmd.Parameters["outCompanyIdToSend"]);
                wfDefinitionId = ConvertToOracleGuid((OracleParameter)cmd.Parameters["outWFDefinition"]);
                sourceSnapShotId = ConvertToOracleGuid((OracleParameter)cmd.Parameters["outSourceSnapShotId"]);
                targetSnapShotId = ConvertToOracleGuid((OracleParameter)cmd.Parameters["outTargetSnapShotId"]);
                requestedByCompanyId = ConvertToOracleGuid((OracleParameter)cmd.Parameters["outReqCompanyId"]);
            }
            catch (Exception ex)
            {
                // Unlike the event methods, failures here are wrapped in
                // PackageWorkFlowNetException built from the caught exception.
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                // The connection opened while building the command is released on every exit path.
                persistance.CloseConnection();
            }
        }



        /// <summary>
        /// Gets the open information.
        /// </summary>
        /// <param name="aeeBusroleId">The aee busrole id.</param>
        /// <param name="snapShotId">The snap shot id.</param>
        /// <param name="persistance">The persistance.</param>
        /// <param name="companyType">The source company type.</param>
        /// <param name="wfStatusId">The wf status id.</param>
        public static void GetOpenInformation(Guid aeeBusroleId, Guid snapShotId, OraclePersistence persistance
                                              , out CompanyTypeEnum companyType, out Guid wfStatusId, out int workProviderCode
                                              , out bool readOnly, out string statusDisplayName
                                              , out string lstEventTypeCode, out string workProviderDescription)
        {
            // companyType starts as 0 and wfStatusId as Guid.Empty; the remaining outputs are set
            // only after a successful call.
            companyType = 0;
            wfStatusId = Guid.Empty;
            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.GetOpenInformation", persistance.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter param;

                param = cmd.Parameters.Add(new OracleParameter("inAeeBusRoleId", OracleDbType.Raw));
                param.Value = aeeBusroleId.ToByteArray();

                param = cmd.Parameters.Add(new OracleParameter("inSnapShotId", OracleDbType.Raw));
                param.Value = snapShotId.ToByteArray();

                param = cmd.Parameters.Add(new OracleParameter("outCompanyType", OracleDbType.Int32));
                param.Direction = ParameterDirection.Output;

                param = cmd.Parameters.Add(new OracleParameter("outWFStatusId", OracleDbType.Raw));
                param.Size = 16;
                param.Direction = ParameterDirection.Output;

                param = cmd.Parameters.Add(new OracleParameter("outWorkProviderCode", OracleDbType.Int32));
                param.Direction = ParameterDirection.Output;

                param = cmd.Parameters.Add(new OracleParameter("outReadOnly", OracleDbType.Int32));
                param.Direction = ParameterDirection.Output;

                // The NVarchar2 outputs need an explicit Size. Here 25, 3 and 30 characters are
                // reserved for the display name, last event code and description.
                param = cmd.Parameters.Add(new OracleParameter("outStatusDisplayname", OracleDbType.NVarchar2));
                param.Size = 25;
                param.Direction = ParameterDirection.Output;

                // The last event code output gets only 3 characters of buffer.
                param = cmd.Parameters.Add(new OracleParameter("outLastEvetnCode", OracleDbType.NVarchar2));
                param.Size = 3;
                param.Direction = ParameterDirection.Output;

                param = cmd.Parameters.Add(new OracleParameter("outWPDescription", OracleDbType.NVarchar2));
                param.Size = 30;
                param.Direction = ParameterDirection.Output;

                cmd.ExecuteNonQuery();


                // The integer output is cast straight to CompanyTypeEnum, so the procedure's
                // numbers must line up with that enum's values.
                companyType = (CompanyTypeEnum)Convert.ToInt32(((System.Data.Common.DbParameter)cmd.Parameters["outCompanyType"]).Value.ToString());
                wfStatusId = ConvertToOracleGuid((OracleParameter)cmd.Parameters["outWFStatusId"]);
                workProviderCode = Convert.ToInt32(((System.Data.Common.DbParameter)cmd.Parameters["outWorkProviderCode"]).Value.ToString());
                // As with the change-status flags, any nonzero value makes readOnly true.
                readOnly = (Convert.ToInt32(((System.Data.Common.DbParameter)cmd.Parameters["outReadOnly"]).Value.ToString()) == 0 ? false : true);
                statusDisplayName = ((System.Data.Common.DbParameter)cmd.Parameters["outStatusDisplayname"]).Value.ToString();
                // The display name and last event code are trimmed, so padded values such as "Open
                // " come back as "Open".
                statusDisplayName = statusDisplayName.Trim();
                lstEventTypeCode = ((System.Data.Common.DbParameter)cmd.Parameters["outLastEvetnCode"]).Value.ToString();
                lstEventTypeCode = lstEventTypeCode.Trim();
                // The work provider description is not trimmed, unlike the two strings above, so
                // any padding reaches the caller.
                workProviderDescription = ((System.Data.Common.DbParameter)cmd.Parameters["outWPDescription"]).Value.ToString();
            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                persistance.CloseConnection();
            }
        }

        /// <summary>
        /// Finishes the change status.
        /// </summary>
        /// <param name="inSnapshotId">The snapshot id.</param>
        /// <param name="assignedTo">The assigned to.</param>
        /// <param name="insurerCompanyId">The insurer company id.</param>
        /// <param name="inPersistence">The persistence.</param>
        /// <param name="newAssessmentId">The new assessment id.</param>
        public static void FinishChangeStatus(Guid inSnapshotId, Guid assignedTo, Guid insurerCompanyId, OraclePersistence inPersistence, out Guid newAssessmentId)
        {
            // Finishing a status change may produce a new assessment, whose id is the only output.
            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.FinishChangeStatus", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter param;

                param = cmd.Parameters.Add(new OracleParameter("inSnapshotId", OracleDbType.Raw));
                param.Value = inSnapshotId.ToByteArray();

                param = cmd.Parameters.Add(new OracleParameter("inAssignedTo", OracleDbType.Raw));
                param.Value = assignedTo.ToByteArray();

                param = cmd.Parameters.Add(new OracleParameter("inCompanyId", OracleDbType.Raw));
                param.Value = insurerCompanyId.ToByteArray();

                // The 16-byte RAW output receives the new assessment's OBID.
                param = cmd.Parameters.Add(new OracleParameter("outNewAssessmentId", OracleDbType.Raw));
                param.Size = 16;
                param.Direction = ParameterDirection.Output;

                cmd.ExecuteNonQuery();

                // Receives Guid.Empty when the procedure leaves the output NULL.
                newAssessmentId = ConvertToOracleGuid((OracleParameter)cmd.Parameters["outNewAssessmentId"]);
            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Coverts a oracle parameter to a guid
        /// </summary>
        /// <param name="oracleParameter">The oracle parameter to covert</param>
        /// <returns>Guid.Empty if not parameter.Value != null, otherwise the Guid obid"</returns>
        public static Guid ConvertToOracleGuid(OracleParameter oracleParameter)
        {
            // Converts a RAW output back into a Guid. The null test is on the value's text, which
            // the rest of this class also uses.
            Guid obid;
            // When the text form is the literal "null", the branch is skipped and Guid.Empty is
            // returned. Otherwise the value is treated as OracleBinary.
            if (oracleParameter.Value.ToString() != "null")
            {
                // The value is cast to OracleBinary and its byte array is used. This works only
                // for RAW parameters; other types would fail the cast.
                byte[] value = ((OracleBinary)((System.Data.Common.DbParameter)oracleParameter).Value).Value;
                // Rebuilds the Guid from the same 16-byte order that ToByteArray produced when the
                // value was written.
                obid = new Guid(value);
            }
            else
                obid = Guid.Empty;
            // Callers use Guid.Empty as the "no value" signal, for example before running the
            // WFStatus and EventType searches further down.
            return obid;
        }

        /// <summary>
        /// Reads a string output parameter, returning an empty string when the database value is null
        /// </summary>
        /// <param name="oracleParameter">The oracle parameter to read</param>
        /// <returns>string.Empty if the value is null, otherwise the string value</returns>
        private static string GetOutputString(OracleParameter oracleParameter)
        {
            // Reads a string output and turns any null value into string.Empty, so callers can
            // call Trim without a null check.
            object value = oracleParameter.Value;
            // Covers three null forms: a CLR null, DBNull.Value, and an OracleString whose IsNull
            // flag is set.
            if (value == null || value == DBNull.Value || (value is OracleString && ((OracleString)value).IsNull))
                return string.Empty;
            // Non-null values are returned through ToString unchanged; trimming is left to
            // callers.
            return value.ToString();
        }

        /// <summary>
        /// Update the wf status to all the source snap shot and target snap shot passed on the parameters.
        /// </summary>
        /// <param name="inSourceSnapshotId">The in source snapshot id.</param>
        /// <param name="inTargetSnapshotId">The in target snapshot id.</param>
        /// <param name="inWFStatusId">The in WF status id.</param>
        /// <param name="inPersistence">The in persistence.</param>
        public static void UpdateWFStatus(Guid inSourceSnapshotId, Guid inTargetSnapshotId, Guid inWFStatusId, OraclePersistence inPersistence)
        {
            // Applies one WF status id to both the source and the target snapshot in one procedure
            // call.
            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.UpdateWFStatus", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter param;

                param = cmd.Parameters.Add(new OracleParameter("inSourceSnapshotId", OracleDbType.Raw));
                param.Value = inSourceSnapshotId.ToByteArray();

                param = cmd.Parameters.Add(new OracleParameter("inTargetSnapshotId", OracleDbType.Raw));
                param.Value = inTargetSnapshotId.ToByteArray();

                param = cmd.Parameters.Add(new OracleParameter("inWFStatusId", OracleDbType.Raw));
                param.Value = inWFStatusId.ToByteArray();

                // No outputs are read; success means the update procedure ran without raising.
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Update the wf status to all the source snap shot and target snap shot passed on the parameters on saving step.
        /// </summary>
        /// <param name="inSourceSnapshotId">The in source snapshot id.</param>
        /// <param name="inTargetSnapshotId">The in target snapshot id.</param>
        /// <param name="inWFStatusId">The in WF status id.</param>
        /// <param name="inPersistence">The in persistence.</param>
        public static void UpdateWFStatusOnSave(Guid inSourceSnapshotId, Guid inTargetSnapshotId, Guid inWFStatusId, OraclePersistence inPersistence)
        {
            // Same parameters as UpdateWFStatus but calls the OnSave procedure, so callers choose
            // the variant by context.
            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.UpdateWFStatusOnSave", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter param;

                param = cmd.Parameters.Add(new OracleParameter("inSourceSnapshotId", OracleDbType.Raw));
                param.Value = inSourceSnapshotId.ToByteArray();

                param = cmd.Parameters.Add(new OracleParameter("inTargetSnapshotId", OracleDbType.Raw));
                param.Value = inTargetSnapshotId.ToByteArray();

                param = cmd.Parameters.Add(new OracleParameter("inWFStatusId", OracleDbType.Raw));
                param.Value = inWFStatusId.ToByteArray();

                // As with UpdateWFStatus, nothing is returned, and errors surface as
                // PackageWorkFlowNetException.
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }


        /// <summary>
        /// Updates the snapshot assessment summary SET WFStatusDBIndex
        /// </summary>
        /// <param name="assessmentId">The assessment id.</param>
        /// <param name="wfStatus">The wf status.</param>
        /// <param name="inPersistence">The in persistence.</param>
        public static void UpdateSnapshotAssessmentSummaryWFStatus(Guid assessmentId, WFStatus wfStatus, OraclePersistence inPersistence)
        {
            // Opens the shared connection for the entity-based Search and SaveEntity calls below
            // rather than for a raw command.
            inPersistence.OpenConnection();

            try
            {
                // Searches SnapshotAssessmentSummary rows whose DOCUMENTID equals the assessment
                // id, binding the Guid as bytes through the named OBID placeholder.
                EntityList snapshotAssessmentSummary = inPersistence.Search("DOCUMENTID = :OBID", 
                                                                            null, 
                                                                            typeof(SnapshotAssessmentSummary), 
                                                                            null, 
                                                                            new string[] { "OBID" }, 
                                                                            new object[] { assessmentId.ToByteArray() }, 0);

                // Exactly one summary is required; zero, more than one, or a null list all throw.
                // The thrown exception is itself caught below and wrapped again.
                if (snapshotAssessmentSummary == null || snapshotAssessmentSummary.Count != 1)
                    throw new PackageWorkFlowNetException ( String.Format ("Expected 1 AssessmentSummary record, received {0}", snapshotAssessmentSummary == null ? 0 : snapshotAssessmentSummary.Count) );


                // The cast with as yields null if the list holds another type; the count check
                // above guarantees only that one item exists.
                SnapshotAssessmentSummary assessmentSummary = snapshotAssessmentSummary[0] as SnapshotAssessmentSummary;
                // Any WFStatus already associated has Delete called on it before the new one is
                // attached.
                if (assessmentSummary.WFStatus != null) assessmentSummary.WFStatus.Delete();

                // The new status is attached under the association name "WFStatus", which must
                // match the property read on the line above.
                assessmentSummary.AddAssociated("WFStatus", wfStatus);
                // Persists the summary with its changed association through the same persistence
                // object.
                inPersistence.SaveEntity(assessmentSummary);
            }
            catch (Exception ex)
            {
                // Wraps both the count exception and any persistence failure.
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }
        #endregion

        #region Methods for Valdetia

        /// <summary>
        /// Gets valdetia information.
        /// </summary>
        /// <param name="wan">The WAN.</param>
        /// <param name="repairerRFC">The repairer RFC.</param>
        /// <param name="inPersistence">The in persistence.</param>
        /// <param name="insurerExternalCode">The insurer external code.</param>
        /// <param name="repairerExternalCode">The repairer external code.</param>
        /// <param name="repairerCompanyCode">The repairer company code.</param>
        public static void GetValdeTiaInfo(string wan, string repairerRFC, OraclePersistence inPersistence, out string insurerExternalCode, out string repairerExternalCode, out string repairerCompanyCode)
        {

            // Looks up trace codes by WAN and repairer RFC through the GETTRACEINFO procedure.
            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.GETTRACEINFO", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter param;

                param = cmd.Parameters.Add(new OracleParameter("inWAN", OracleDbType.NVarchar2));
                param.Value = wan;

                param = cmd.Parameters.Add(new OracleParameter("inREPAIRERRFC", OracleDbType.NVarchar2));
                param.Value = repairerRFC;


                // All three trace outputs reserve 255 characters.
                param = cmd.Parameters.Add(new OracleParameter("outINSUREREXTERNALCODE", OracleDbType.NVarchar2));
                param.Size = 255;
                param.Direction = ParameterDirection.Output;

                param = cmd.Parameters.Add(new OracleParameter("outREPAIREREXTERNALCODE", OracleDbType.NVarchar2));
                param.Size = 255;
                param.Direction = ParameterDirection.Output;

                param = cmd.Parameters.Add(new OracleParameter("outREPAIRERCOMPANYCODE", OracleDbType.NVarchar2));
                param.Size = 255;
                param.Direction = ParameterDirection.Output;

                cmd.ExecuteNonQuery();

                // GetOutputString turns NULL into empty before Trim, so each of the three outputs
                // is a non-null, trimmed string on success.
                insurerExternalCode = GetOutputString((OracleParameter)cmd.Parameters["outINSUREREXTERNALCODE"]).Trim();
                repairerExternalCode = GetOutputString((OracleParameter)cmd.Parameters["outREPAIREREXTERNALCODE"]).Trim();
                repairerCompanyCode = GetOutputString((OracleParameter)cmd.Parameters["outREPAIRERCOMPANYCODE"]).Trim();
            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Updates the valdetia status.
        /// </summary>
        /// <param name="inAssessmentObid">The in assessment obid.</param>
        /// <param name="inPersistence">The in persistence.</param>
        public static void UpdateValdeTiaStatus(Guid inAssessmentObid, OraclePersistence inPersistence)
        {
            // Marks the trace status for one assessment, identified by its OBID as RAW.
            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.UPDATETRACESTATUS", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter param;

                param = cmd.Parameters.Add(new OracleParameter("inASSESSMENT_FK", OracleDbType.Raw));
                param.Value = inAssessmentObid.ToByteArray();

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Gets the Event History for Approved And Not Approved Orders.
        /// </summary>
        /// <param name="assessmentNumber">The assessment number.</param>
        /// <param name="inPersistence">The in persistence.</param>
        /// <returns></returns>
        public static DataTable GetEventHistoryForApprovedAndNotApproved(string assessmentNumber, OraclePersistence inPersistence)
        {
            // The table starts empty and is returned empty if the cursor has no rows.
            DataTable eventHistory = new DataTable();
            // The connection is opened here and again in the command constructor below; the
            // finally closes it once.
            inPersistence.OpenConnection();
            try
            {
                OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.GETEVENTHISTAPPROVEDANDNOT", inPersistence.OpenConnection().OracleConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter param = cmd.Parameters.Add(new OracleParameter("inASSESSMENTNUMBER", OracleDbType.NVarchar2));
                param.Value = assessmentNumber;

                // The ref cursor output is what OracleDataAdapter reads its rows from.
                OracleParameter outsrc = cmd.Parameters.Add("outEVENTHISTORY", OracleDbType.RefCursor);
                outsrc.Direction = ParameterDirection.Output;

                // The adapter runs the stored procedure itself, so no ExecuteNonQuery call is
                // needed.
                OracleDataAdapter oracleAdapter = new OracleDataAdapter(cmd);
                // Columns are created from the cursor's result shape, so callers depend on the
                // procedure's column names.
                oracleAdapter.Fill(eventHistory);
            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
            return eventHistory;
        }

        #region  Methods for Valdetia Supplementary
        /// <summary>
        /// Determines if WP has a WF definition based on the Code of the wp
        /// </summary>
        /// <param name="companyCode">The company code</param>
        /// <param name="inPersistence">The persistence</param>
        /// <param name="outCompanyObid">the obid of the found company</param>
        /// <param name="outWFDefinition">the obid of the workflow defined</param>
        public static void DetermineIfWPHasWFD(int companyCode, OraclePersistence inPersistence,
                                               out Guid outCompanyObid, out Guid outWFDefinition, out string outCompanyCode)
        {
            // The int overload looks the work provider up by numeric code; the Guid overload below
            // uses its OBID.
            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.DETERMINEIFWPHASWFD", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter param;

                // The code is bound as Int32 to the first positional parameter.
                param = cmd.Parameters.Add(new OracleParameter("inWorkProviderCode", OracleDbType.Int32));
                param.Value = companyCode;

                param = cmd.Parameters.Add(new OracleParameter("outCompanyObid", OracleDbType.Raw));
                param.Size = 16;
                param.Direction = ParameterDirection.Output;

                param = cmd.Parameters.Add(new OracleParameter("outWFDefinition", OracleDbType.Raw));
                param.Size = 16;
                param.Direction = ParameterDirection.Output;

                param = cmd.Parameters.Add(new OracleParameter("outCompanyCode", OracleDbType.NVarchar2));
                param.Size = 255;
                param.Direction = ParameterDirection.Output;

                cmd.ExecuteNonQuery();

                // Both Guid outputs use Guid.Empty for NULL, so callers test for a found company
                // or definition against Guid.Empty.
                outCompanyObid = ConvertToOracleGuid((OracleParameter)cmd.Parameters["outCompanyObid"]);
                outWFDefinition = ConvertToOracleGuid((OracleParameter)cmd.Parameters["outWFDefinition"]);

                // The company code is returned untrimmed but never null, because GetOutputString
                // maps NULL to empty.
                outCompanyCode = GetOutputString((OracleParameter)cmd.Parameters["outCompanyCode"]);
            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Determines if WP has a WF definition based on the Obid of the wp
        /// </summary>
        /// <param name="companyId">The obid to search</param>
        /// <param name="inPersistence">the current persistence</param>
        /// <param name="outCompanyObid">the found wp</param>
        /// <param name="outWFDefinition">the wp workflow</param>
        public static void DetermineIfWPHasWFD(Guid companyId, OraclePersistence inPersistence,
                                               out Guid outCompanyObid, out Guid outWFDefinition, out string outCompanyCode)
        {
            // Same outputs as the code overload, but the input is the work provider's OBID and the
            // procedure is the BYID variant.
            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.DETERMINEIFWPHASWFDBYID", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter param;

                param = cmd.Parameters.Add(new OracleParameter("inWorkProviderId", OracleDbType.Raw));
                param.Value = companyId.ToByteArray();

                param = cmd.Parameters.Add(new OracleParameter("outCompanyObid", OracleDbType.Raw));
                param.Size = 16;
                param.Direction = ParameterDirection.Output;

                param = cmd.Parameters.Add(new OracleParameter("outWFDefinition", OracleDbType.Raw));
                param.Size = 16;
                param.Direction = ParameterDirection.Output;

                param = cmd.Parameters.Add(new OracleParameter("outCompanyCode", OracleDbType.NVarchar2));
                param.Size = 255;
                param.Direction = ParameterDirection.Output;

                cmd.ExecuteNonQuery();

                outCompanyObid = ConvertToOracleGuid((OracleParameter)cmd.Parameters["outCompanyObid"]);
                outWFDefinition = ConvertToOracleGuid((OracleParameter)cmd.Parameters["outWFDefinition"]);

                outCompanyCode = GetOutputString((OracleParameter)cmd.Parameters["outCompanyCode"]);
            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Determines if the SnapshotId of an order has a WF Definition
        /// </summary>
        /// <param name="snapShptId">The SnapshotId</param>
        /// <param name="inPersistence">The current persistence</param>
        /// <param name="outCompanyObid">The wp of the parameter "SnapshotId"</param>
        /// <param name="outWFDefinition">the wf of the parameter "SnapshotId"</param>
        public static void DetermineIfSnapshotIdHasWFD(Guid snapShptId, OraclePersistence inPersistence,
                                                       out Guid outCompanyObid, out Guid outWFDefinition)
        {
            // Resolves the company and workflow definition tied to a snapshot, returning
            // Guid.Empty for either when it is absent.
            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.DETERMINEIFSNAPSHOTIDHASWFD", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter param;

                param = cmd.Parameters.Add(new OracleParameter("inSnapshotId", OracleDbType.Raw));
                param.Value = snapShptId.ToByteArray();

                param = cmd.Parameters.Add(new OracleParameter("outCompanyObid", OracleDbType.Raw));
                param.Size = 16;
                param.Direction = ParameterDirection.Output;

                param = cmd.Parameters.Add(new OracleParameter("outWFDefinition", OracleDbType.Raw));
                param.Size = 16;
                param.Direction = ParameterDirection.Output;

                cmd.ExecuteNonQuery();

                // Two RAW outputs, each converted with the same NULL-to-Empty rule.
                outCompanyObid = ConvertToOracleGuid((OracleParameter)cmd.Parameters["outCompanyObid"]);
                outWFDefinition = ConvertToOracleGuid((OracleParameter)cmd.Parameters["outWFDefinition"]);
            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Updates ValdeTia status for Supplementaries
        /// </summary>
        /// <param name="inAssessmentObid"></param>
        /// <param name="status"></param>
        /// <param name="inPersistence"></param>
        public static void UpdatetracestatusForSup(Guid inAssessmentObid, int status, OraclePersistence inPersistence)
        {
            // Sets the trace status of a supplementary assessment to an explicit integer status.
            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.UPDATETRACESTATUSFORSUP", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter param;

                param = cmd.Parameters.Add(new OracleParameter("inASSESSMENT_FK", OracleDbType.Raw));
                param.Value = inAssessmentObid.ToByteArray();
                // The status integer is bound after the assessment key, matching the procedure's
                // positional order.
                param = cmd.Parameters.Add(new OracleParameter("inSTATUS", OracleDbType.Int32));
                param.Value = status;


                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Gets the unprocessed valdetia orders.
        /// </summary>
        /// <param name="inPersistence">The in persistence.</param>
        /// <returns></returns>
        public static DataTable GetUnprocessedValdeTiaOrders(OraclePersistence inPersistence)
        {
            // Returns the unprocessed trace orders as a DataTable, empty if none.
            DataTable unprocessed = new DataTable();
            inPersistence.OpenConnection();
            try
            {
                OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.GetUnprocessedValdeTiaOrders", inPersistence.OpenConnection().OracleConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                // This procedure has only an output cursor and no input parameters.
                OracleParameter outsrc = cmd.Parameters.Add("ValdeTiaOrders", OracleDbType.RefCursor);
                outsrc.Direction = ParameterDirection.Output;

                OracleDataAdapter oracleAdapter = new OracleDataAdapter(cmd);
                // The table's columns are taken from whatever the cursor returns.
                oracleAdapter.Fill(unprocessed);
            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
            return unprocessed;
        }

        #endregion  Methods for Valdetia Supplementary

        #endregion

        #region Methods for audavinlookup

        /// <summary>
        /// Gets the snapshot assessment summary WF status.
        /// </summary>
        /// <param name="assessmentId">The assessment id.</param>
        /// <param name="wfStatus">The wf status.</param>
        /// <param name="inPersistence">The in persistence.</param>
        public static void GetSnapshotAssessmentSummaryWFStatus(Guid assessmentId, out WFStatus wfStatus, OraclePersistence inPersistence)
        {
            // wfStatus stays null when the procedure returns no status id or the entity search
            // finds nothing.
            wfStatus = null;

            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.GetAssessmentWFStatus", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter param;

                param = cmd.Parameters.Add(new OracleParameter("inAssessmentId", OracleDbType.Raw));
                param.Value = assessmentId.ToByteArray();

                // Receives the status OBID, which is then loaded as a full entity.
                param = cmd.Parameters.Add(new OracleParameter("outWFStatusId", OracleDbType.Raw));
                param.Size = 16;
                param.Direction = ParameterDirection.Output;

                cmd.ExecuteNonQuery();

                // A NULL output becomes Guid.Empty, which skips the entity lookup.
                Guid wfStatusId = ConvertToOracleGuid((OracleParameter)cmd.Parameters["outWFStatusId"]);

                // Only a non-empty id triggers the second query, avoiding a Search for a missing
                // status.
                if (wfStatusId != Guid.Empty)
                {
                    // Loads the WFStatus entity by OBID through the persistence layer, on the same
                    // open connection.
                    EntityList<WFStatus> statusList = (EntityList<WFStatus>)inPersistence.Search("OBID = :id",
                                                                                                 String.Empty,
                                                                                                 typeof(WFStatus),
                                                                                                 new string[] { "id" },
                                                                                                 new object[] { wfStatusId.ToByteArray() }, 0);

                    // The first match is taken when any row exists; otherwise wfStatus keeps its
                    // null default.
                    if (statusList.Count > 0)
                        wfStatus = statusList[0];
                }
            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Gets the info for WF rules.
        /// </summary>
        /// <param name="inWorkProviderID">The in work provider ID.</param>
        /// <param name="loginNameSessionUser">The login name session user.</param>
        /// <param name="lastUserRequestedLoginName">The last user requested login name.</param>
        /// <param name="inPersistence">The in persistence.</param>
        /// <param name="wfDefinition">The wf definition.</param>
        /// <param name="companyModel">The company model.</param>
        /// <param name="userModel">The user model.</param>
        /// <param name="lastUserRequestedModel">The last user requested model.</param>
        public static void GetInfoForWFRules(Guid inWorkProviderID, string loginNameSessionUser, string lastUserRequestedLoginName,
                                             OraclePersistence inPersistence, out Guid wfDefinition, out DataTable companyModel,
                                             out DataTable userModel, out DataTable lastUserRequestedModel)
        {
            // Every output gets a default first: an empty Guid and three empty named tables.
            wfDefinition = System.Guid.Empty;
            companyModel = new DataTable("CompanyModel");
            userModel = new DataTable("UserModel");
            // The last-requested-user table is created here but replaced with null further down
            // when no login name is given.
            lastUserRequestedModel = new System.Data.DataTable("UserModel");

            // Four procedures run in sequence on one connection: the definition lookup, the
            // company model, the session user's model, and optionally the last requesting user's
            // model.
            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.GetWFDefinitionForWPCode", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter param;

                param = cmd.Parameters.Add(new OracleParameter("inWorkProviderID", OracleDbType.Raw));
                param.Value = inWorkProviderID.ToByteArray();

                param = cmd.Parameters.Add(new OracleParameter("outWFDefinition", OracleDbType.Raw));
                param.Size = 16;
                param.Direction = ParameterDirection.Output;

                cmd.ExecuteNonQuery();

                if (param.ToString() != string.Empty)
                {
                    wfDefinition = ConvertToOracleGuid((OracleParameter)cmd.Parameters["outWFDefinition"]);
                }


                //Getting Company Model
                cmd = new OracleCommand("WorkFlowPackage_NET.GetCompanyModel", inPersistence.OpenConnection().OracleConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new OracleParameter("inWorkProviderID", OracleDbType.Raw)).Value = inWorkProviderID.ToByteArray();

                // Each model procedure returns its rows through an output cursor named
                // result_cursor.
                cmd.Parameters.Add("result_cursor", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter oracleAdapter = new OracleDataAdapter(cmd);
                // Fills the company model for the same work provider id used in the definition
                // lookup.
                oracleAdapter.Fill(companyModel);


                //Getting User Model
                cmd = new OracleCommand("WorkFlowPackage_NET.GetUserModel", inPersistence.OpenConnection().OracleConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                // Looks up the session user by login name, bound as Varchar2.
                cmd.Parameters.Add(new OracleParameter("inLoginName", OracleDbType.Varchar2)).Value = loginNameSessionUser;

                cmd.Parameters.Add("result_cursor", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                oracleAdapter = new OracleDataAdapter(cmd);
                oracleAdapter.Fill(userModel);

                // The fourth query runs only for a non-empty login name; null and "" both skip it.
                if (!string.IsNullOrEmpty(lastUserRequestedLoginName))
                {

                    //Getting User Model
                    cmd = new OracleCommand("WorkFlowPackage_NET.GetUserModel", inPersistence.OpenConnection().OracleConnection);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new OracleParameter("inLoginName", OracleDbType.Varchar2)).Value = lastUserRequestedLoginName;

                    cmd.Parameters.Add("result_cursor", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                    oracleAdapter = new OracleDataAdapter(cmd);
                    oracleAdapter.Fill(lastUserRequestedModel);
                }
                else
                {
                    // Callers must handle a null lastUserRequestedModel, not only an empty table.
                    lastUserRequestedModel = null;
                }
            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                // One close covers all the commands above, which all used the persistence's
                // connection.
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Gets the aee busrole from session.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <param name="inPersistence">The in persistence.</param>
        /// <returns></returns>
        public static AeeBusRole GetAeeBusroleFromSession(Guid sessionId, OraclePersistence inPersistence)
        {
            // Stays Guid.Empty when no session history row matches the session id.
            Guid busRoleId = Guid.Empty;
            try
            {
                // Finds the session history row by session OBID and loads its AeeBusRole
                // association, so the bus role OBID can be read from it.
                EntityList<AeeSessionHistory> elsessionId = (EntityList<AeeSessionHistory>)inPersistence.Search("AeeSessionHistory.OBID=:sessionId", string.Empty
                                                              , typeof(AeeSessionHistory), new string[] { "AeeBusRole" }
                                                              , new string[] { "sessionId" }, new object[] { sessionId.ToByteArray() }, 0);
                // The first session row supplies the bus role id when one is found.
                if (elsessionId.Count > 0)
                    busRoleId = elsessionId[0].AeeBusRole.OBID;

                // Loads the bus role by that id together with its Company and AeeBusRolePermission
                // associations.
                EntityList<AeeBusRole> elreqBu = (EntityList<AeeBusRole>)inPersistence.Search("AeeBusRole.OBID=: reqById", string.Empty
                                                                , typeof(AeeBusRole), new string[] { "Company", "AeeBusRolePermission" }
                                                                , new string[] { "reqById" }, new object[] { busRoleId.ToByteArray() }, 0);

                // The first match is returned with no count check before it. An empty result
                // surfaces as whatever the list's indexer raises, wrapped by the catch below.
                return elreqBu[0];

            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                // No explicit OpenConnection call appears in this method, yet the connection is
                // closed in the finally like the others.
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Gets the company model from id.
        /// </summary>
        /// <param name="inCompanyID">The in company ID.</param>
        /// <param name="inPersistence">The in persistence.</param>
        /// <param name="companyModel">The company model.</param>
        public static void GetCompanyModelFromId(Guid inCompanyID, OraclePersistence inPersistence, out DataTable companyModel)
        {
            // The table name matches the one GetInfoForWFRules uses for its company model.
            companyModel = new DataTable("CompanyModel");

            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.GetCompanyModelFromId", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new OracleParameter("inCompanyID", OracleDbType.Raw)).Value = inCompanyID.ToByteArray();
                cmd.Parameters.Add("result_cursor", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter oracleAdapter = new OracleDataAdapter(cmd);
                oracleAdapter.Fill(companyModel);
            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Gets the company model from user id.
        /// </summary>
        /// <param name="inUserID">The in user ID.</param>
        /// <param name="inPersistence">The in persistence.</param>
        /// <param name="companyModel">The company model.</param>
        public static void GetCompanyModelFromUserId(Guid inUserID, OraclePersistence inPersistence, out DataTable companyModel)
        {
            companyModel = new DataTable("CompanyModel");

            // This variant finds the company model from a user OBID instead of a company OBID.
            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.GetCompanyModelFromUSerId", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new OracleParameter("inUserID", OracleDbType.Raw)).Value = inUserID.ToByteArray();
                cmd.Parameters.Add("result_cursor", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter oracleAdapter = new OracleDataAdapter(cmd);
                oracleAdapter.Fill(companyModel);
            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Gets the wf definition for recycler order.
        /// </summary>
        /// <param name="inPersistence">The in persistence.</param>
        /// <param name="wfDefinition">The wf definition.</param>
        public static void GetWfDefinitionForRecyclerOrder(OraclePersistence inPersistence, out Guid wfDefinition)
        {
            // Needs no input: the procedure returns the one definition for recycler orders.
            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.GetWfDefforRecyclerOrder", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;
                OracleParameter param;

                param = cmd.Parameters.Add(new OracleParameter("outWFDefinition", OracleDbType.Raw));
                param.Size = 16;
                param.Direction = ParameterDirection.Output;

                cmd.ExecuteNonQuery();

                // Returns Guid.Empty when no recycler order definition exists.
                wfDefinition = ConvertToOracleGuid((OracleParameter)cmd.Parameters["outWFDefinition"]);

            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }


        }

        /// <summary>
        /// Gets the wf definition for recycler item.
        /// </summary>
        /// <param name="inPersistence">The in persistence.</param>
        /// <param name="wfDefinition">The wf definition.</param>
        public static void GetWfDefinitionForRecyclerItem(OraclePersistence inPersistence, out Guid wfDefinition)
        {
            // Same shape as the order variant, but for recycler items.
            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.GetWfDefforRecyclerItem", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;
                OracleParameter param;

                param = cmd.Parameters.Add(new OracleParameter("outWFDefinition", OracleDbType.Raw));
                param.Size = 16;
                param.Direction = ParameterDirection.Output;

                cmd.ExecuteNonQuery();

                wfDefinition = ConvertToOracleGuid((OracleParameter)cmd.Parameters["outWFDefinition"]);
            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Gets the snapshot assessment summary WF status.
        /// </summary>
        /// <param name="assessmentId">The assessment id.</param>
        /// <param name="wfStatus">The wf status.</param>
        /// <param name="evEventType">Type of the ev event.</param>
        /// <param name="inPersistence">The in persistence.</param>
        public static void GetSnapshotAssessmentSummaryWFStatus(Guid assessmentId, out WFStatus wfStatus, out EventType evEventType, OraclePersistence inPersistence)
        {
            // Both outputs start as null and are filled only if their ids are found and resolve to
            // entities.
            wfStatus = null;
            evEventType = null;

            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.GetAssessmentWFStatusEVType", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter param;

                param = cmd.Parameters.Add(new OracleParameter("inAssessmentId", OracleDbType.Raw));
                param.Value = assessmentId.ToByteArray();

                param = cmd.Parameters.Add(new OracleParameter("outWFStatusId", OracleDbType.Raw));
                param.Size = 16;
                param.Direction = ParameterDirection.Output;

                // The event type id comes back as a second 16-byte RAW output in the same call.
                param = cmd.Parameters.Add(new OracleParameter("outEVType", OracleDbType.Raw));
                param.Size = 16;
                param.Direction = ParameterDirection.Output;

                cmd.ExecuteNonQuery();

                Guid wfStatusId = ConvertToOracleGuid((OracleParameter)cmd.Parameters["outWFStatusId"]);

                if (wfStatusId != Guid.Empty)
                {
                    EntityList<WFStatus> statusList = (EntityList<WFStatus>)inPersistence.Search("OBID = :id",
                                                                                                 String.Empty,
                                                                                                 typeof(WFStatus),
                                                                                                 new string[] { "id" },
                                                                                                 new object[] { wfStatusId.ToByteArray() }, 0);

                    if (statusList.Count > 0)
                        wfStatus = statusList[0];
                }

                // The event type is resolved independently of the status, so either one can be
                // null while the other is set.
                Guid eventTypeId = ConvertToOracleGuid((OracleParameter)cmd.Parameters["outEVType"]);

                // The entity Search runs only for a non-empty id, mirroring the WFStatus lookup
                // above.
                if (eventTypeId != Guid.Empty)
                {
                    EntityList<EventType> eventTypeList = (EntityList<EventType>)inPersistence.Search("OBID = :id",
                                                                                                      string.Empty,
                                                                                                      typeof(EventType),
                                                                                                      new string[] { "id" },
                                                                                                      new object[] { eventTypeId.ToByteArray() }, 0);

                    if (eventTypeList.Count > 0)
                        evEventType = eventTypeList[0];
                }
            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Updates the assessment events.
        /// </summary>
        /// <param name="assessmentId">The assessment id.</param>
        /// <param name="inCalculation">The in calculation.</param>
        /// <param name="inDamageEstimate">The in damage estimate.</param>
        /// <param name="inEventType">Type of the in event.</param>
        /// <param name="branchId">The branch id.</param>
        /// <param name="requestedDate">The requested date.</param>
        /// <param name="inPersistence">The in persistence.</param>
        public static void UpdateAssessmentEvents(Guid assessmentId, Guid inCalculation, Guid inDamageEstimate,
                                                  Guid inEventType, int branchId, DateTime requestedDate, OraclePersistence inPersistence)
        {
            // Records the calculation, damage estimate and event type for an assessment in one
            // procedure call.
            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.UpdateAssessmentTypeEvents", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter param;

                // The int branch id is bound as Int64, which widens without loss.
                param = cmd.Parameters.Add(new OracleParameter("inBRANCHID", OracleDbType.Int64));
                param.Value = branchId;

                param = cmd.Parameters.Add(new OracleParameter("inASSESSMENT", OracleDbType.Raw));
                param.Value = assessmentId.ToByteArray();

                param = cmd.Parameters.Add(new OracleParameter("inCALCULATION", OracleDbType.Raw));
                param.Value = inCalculation.ToByteArray();

                param = cmd.Parameters.Add(new OracleParameter("inDAMAGEESTIMATE", OracleDbType.Raw));
                param.Value = inDamageEstimate.ToByteArray();

                param = cmd.Parameters.Add(new OracleParameter("inEVENTTYPE", OracleDbType.Raw));
                param.Value = inEventType.ToByteArray();

                // The requested date is passed as an Oracle Date with no time-zone conversion
                // here.
                param = cmd.Parameters.Add(new OracleParameter("inREQUESTEDDATE", OracleDbType.Date));
                param.Value = requestedDate;

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Logs the audasystem request.
        /// </summary>
        /// <param name="inPersistence">The in persistence.</param>
        /// <param name="userBusRole">The user bus role.</param>
        /// <param name="matchType">Type of the match.</param>
        /// <param name="vinNumber">The vin number.</param>
        /// <param name="assessmentNumber">The assessment number.</param>
        /// <param name="originator">The originator.</param>
        /// <param name="actionName">Name of the action.</param>
        public static void LogZendarexVinLookUp(OraclePersistence inPersistence, AeeBusRole userBusRole, string matchType, String vinNumber, String assessmentNumber, string originator, string actionName)
        {
            Guid userId = Guid.Empty;

            // The command and its parameters are built before the try; values are assigned inside
            // it so that bad input is wrapped by the catch.
            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.LogZendarexVinLookUp", inPersistence.OpenConnection().OracleConnection);
            cmd.CommandType = CommandType.StoredProcedure;

            // Eight parameters are added in procedure order, and their values are set afterwards
            // through the kept references.
            OracleParameter param1 = cmd.Parameters.Add(new OracleParameter("inAssessmentNumber", OracleDbType.Varchar2));
            OracleParameter param2 = cmd.Parameters.Add(new OracleParameter("inOriginator", OracleDbType.Varchar2));
            OracleParameter param3 = cmd.Parameters.Add(new OracleParameter("inActionName", OracleDbType.Varchar2));
            OracleParameter param4 = cmd.Parameters.Add(new OracleParameter("inUserId", OracleDbType.Raw));
            OracleParameter param5 = cmd.Parameters.Add(new OracleParameter("inUserDescription", OracleDbType.Varchar2));
            OracleParameter param6 = cmd.Parameters.Add(new OracleParameter("inVinMatchType", OracleDbType.Varchar2));
            OracleParameter param7 = cmd.Parameters.Add(new OracleParameter("inRequestedDate", OracleDbType.Date));
            OracleParameter param8 = cmd.Parameters.Add(new OracleParameter("inVinNumber", OracleDbType.Varchar2));

            try
            {
                // A null or empty assessment number is sent as string.Empty, and the originator on
                // the next line follows the same rule.
                param1.Value = ((string.IsNullOrEmpty(assessmentNumber) == true ? string.Empty : assessmentNumber));
                param2.Value = ((string.IsNullOrEmpty(originator) == true ? string.Empty : originator));
                // Without an action name the log records the text "Not defined".
                param3.Value = ((string.IsNullOrEmpty(actionName) == true ? "Not defined" : actionName));
                param4.Value = userBusRole.OBID.ToByteArray();
                param5.Value = userBusRole.Description;
                // ToString on a null matchType throws NullReferenceException, which the catch
                // below wraps.
                param6.Value = matchType.ToString();
                // The log time is taken from DateTime.UtcNow at call time, not from the caller.
                param7.Value = DateTime.UtcNow;
                // A missing VIN is logged as the text "null VIN" so the column always holds a
                // value.
                param8.Value = ((string.IsNullOrEmpty(vinNumber)) ? "null VIN" : vinNumber);

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // This catch passes ex.ToString(), so the new exception's message carries the full
                // exception text rather than the exception object.
                throw new PackageWorkFlowNetException(ex.ToString());
            }
            finally
            {
                inPersistence.CloseConnection();
            }

        }

        #endregion

        #region Query for SupplementaryEvents
        /// <summary>
        /// Gets Information of the supplementary events
        /// </summary>
        /// <param name="inPersistance">The persistance</param>
        /// <param name="assessmentId">The assessment id</param>
        /// <returns>The supplementary events</returns>
        public static DataTable GetSupplementaryEventsInfo(OraclePersistence inPersistance, Guid assessmentId)
        {
            // The command is created before the result table, and both exist before the try.
            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.GetSupplmentaryHistory", inPersistance.OpenConnection().OracleConnection);
            DataTable supplementaryEvent = new DataTable();
            try
            {
                cmd.CommandType = CommandType.StoredProcedure;
                OracleParameter param;
                param = cmd.Parameters.Add(new OracleParameter("inOBID", OracleDbType.Raw));
                param.Direction = ParameterDirection.Input;
                param.Value = assessmentId.ToByteArray();

                // The supplementary history rows arrive through this output cursor.
                OracleParameter outsrc = cmd.Parameters.Add("outSupplementaryEvent", OracleDbType.RefCursor);
                outsrc.Direction = ParameterDirection.Output;

                OracleDataAdapter oracleAdapter = new OracleDataAdapter(cmd);
                // Returns an empty table when the assessment has no supplementary events.
                oracleAdapter.Fill(supplementaryEvent);
            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistance.CloseConnection();
            }
            return supplementaryEvent;
        }

        #endregion

        #region Get WorkFLowName
        /// <summary>
        /// Get the name of the WorkFlow
        /// </summary>
        /// <param name="snapshotId">The snap shot id</param>
        /// <param name="inPersistence">The persistence</param>
        /// <param name="workFlowName">The name of the workflow</param>
        public static void GetWorkFlowName(Guid snapshotId, OraclePersistence inPersistence, out string workFlowName)
        {
            // Reads one workflow name for a snapshot through a sized NVarchar2 output.
            OracleCommand oCmd = new OracleCommand("WorkFlowPackage_NET.GETWORKFLOWNAME", inPersistence.OpenConnection().OracleConnection);
            try
            {
                oCmd.CommandType = CommandType.StoredProcedure;
                OracleParameter oparam;
                oparam = oCmd.Parameters.Add(new OracleParameter("inSNAPSHOTID", OracleDbType.Raw));
                oparam.Value = snapshotId.ToByteArray();

                // This constructor overload sets the 255-character size directly instead of
                // assigning Size afterwards.
                OracleParameter wfparam = oCmd.Parameters.Add(new OracleParameter("outWorkFlowName", OracleDbType.NVarchar2, 255));
                wfparam.Direction = ParameterDirection.Output;

                oCmd.ExecuteNonQuery();

                // The value goes through ToString and Trim; no null mapping is applied here,
                // unlike GetOutputString.
                workFlowName = wfparam.Value.ToString().Trim();

            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        #endregion

        #region Methods for User transactions

        /// <summary>
        /// Get the User's information
        /// </summary>
        /// <param name="loginNameSessionUser">The User's login name</param>
        /// <param name="inPersistence">The persistence</param>
        /// <param name="userModel">The user model</param>
        public static void GetUserModel(string loginNameSessionUser, OraclePersistence inPersistence, out DataTable userModel)
        {
            // Returns the same UserModel table shape that GetInfoForWFRules fills for the session
            // user.
            userModel = new DataTable("UserModel");
            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.GetUserModel", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandType = CommandType.StoredProcedure;

                // The login name is bound as Varchar2, the only input for this procedure.
                cmd.Parameters.Add(new OracleParameter("inLoginName", OracleDbType.Varchar2)).Value = loginNameSessionUser;
                cmd.Parameters.Add("result_cursor", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter oracleAdapter = new OracleDataAdapter(cmd);
                oracleAdapter.Fill(userModel);
            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        /// <summary>
        /// Gets the User's information
        /// </summary>
        /// <param name="idUser">the User's ID</param>
        /// <param name="inPersistence">The persistence</param>
        /// <param name="userModel">The user model</param>
        public static void GetUserIdModel(Guid idUser, OraclePersistence inPersistence, out DataTable userModel)
        {
            userModel = new DataTable("UserModel");
            // Same output table as GetUserModel, but the user is looked up by OBID through
            // GetUserModelById.
            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.GetUserModelById", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new OracleParameter("inUserId", OracleDbType.Raw)).Value = idUser.ToByteArray();
                cmd.Parameters.Add("result_cursor", OracleDbType.RefCursor).Direction = ParameterDirection.Output;

                OracleDataAdapter oracleAdapter = new OracleDataAdapter(cmd);
                oracleAdapter.Fill(userModel);
            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }
        #endregion

        /// <summary>
        /// Gets the custom auth reason description.
        /// </summary>
        /// <param name="authReasonID">The auth reason ID.</param>
        /// <param name="companyID">The company ID.</param>
        /// <param name="inPersistence">The in persistence.</param>
        /// <param name="customDescription">The custom description.</param>
        public static void GetCustomAuthReasonDescription(Guid authReasonID, Guid companyID, OraclePersistence inPersistence, out string customDescription)
        {
            // Fetches the company-specific text for an authorisation reason.
            OracleCommand cmd = new OracleCommand("WorkFlowPackage_NET.GETCUSTOMAUTHREASONDESC", inPersistence.OpenConnection().OracleConnection);

            try
            {
                cmd.CommandType = CommandType.StoredProcedure;
                OracleParameter param;
                param = cmd.Parameters.Add(new OracleParameter("inAUTHREASONID", OracleDbType.Raw));
                param.Value = authReasonID.ToByteArray();

                param = cmd.Parameters.Add(new OracleParameter("inCOMPANYID", OracleDbType.Raw));
                param.Value = companyID.ToByteArray();

                // The output has a 255-character buffer, set in the constructor.
                param = cmd.Parameters.Add(new OracleParameter("outCUSTOMDESCRIPTION", OracleDbType.NVarchar2, 255));
                param.Direction = ParameterDirection.Output;

                cmd.ExecuteNonQuery();

                // The description is read from the parameter reference kept in param, converted
                // with ToString and trimmed.
                customDescription= param.Value.ToString().Trim();
            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }

        #region AssessmentCountImage
        /// <summary>
        /// GetTotalImages
        /// </summary>
        /// <param name="assessmentId"></param>
        /// <param name="systemOwner"></param>
        /// <param name="inPersistence"></param>
        /// <param name="countImage"></param>
        public static void GetAssessmentCountImage(Guid assessmentId, SystemEnum systemOwner, OraclePersistence inPersistence, out int countImage)
        {
            // countImage stays 0 if the output carries no value.
            countImage = 0;
            try
            {
                // Unlike the rest of the class, this call targets the GENERALFUNCTIONS package
                // rather than WorkFlowPackage_NET.
                OracleCommand cmd = new OracleCommand("GENERALFUNCTIONS.GetTotalImagesByAssessment", inPersistence.OpenConnection().OracleConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                OracleParameter param = new OracleParameter("inASSESSMENT", OracleDbType.Raw, ParameterDirection.Input);
                param.Value = assessmentId.ToByteArray();
                cmd.Parameters.Add(param);

                OracleParameter paramSysOwner = new OracleParameter("inSYSTEMOWNER", OracleDbType.Int32, ParameterDirection.Input);
                // The SystemEnum value is sent as its underlying integer.
                paramSysOwner.Value = ((int)systemOwner);
                cmd.Parameters.Add(paramSysOwner);

                // The count comes back as an Int32 output parameter, not as a cursor.
                OracleParameter returnParam = new OracleParameter("outTOTALIMAGES", OracleDbType.Int32, ParameterDirection.Output);
                cmd.Parameters.Add(returnParam);

                cmd.ExecuteNonQuery();
                // Parses the count only when Value is non-null; the value goes through its text
                // form before Convert.ToInt32.
                if (cmd.Parameters["outTOTALIMAGES"].Value != null)
                    countImage = Convert.ToInt32(cmd.Parameters["outTOTALIMAGES"].Value.ToString());
               
            }
            catch (Exception ex)
            {
                throw new PackageWorkFlowNetException(ex);
            }
            finally
            {
                inPersistence.CloseConnection();
            }
        }
        #endregion
    }
}
