/*
 * Moves an AO case through its workflow. It lists the rules that leave the case's current status
 * and applies a chosen rule by setting the case to the rule's target status, logging an event and
 * sending an EventOccurred notification. It also reads back the status translation and the event
 * history. The public ChangeStatus owns its transaction and delegates to the overload that runs on
 * a caller-supplied persistence, while the read methods each open their own AEPersistence.
 * WfHelper supplies the AO workflow definition, the requesting user and status translations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvidor.Common;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.Helpers;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Database;
using AlneTia.NotificationEngine;
using AlneTia.NotificationEngine.Repositories;

namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.AlneTia
{
    public class AoWorkFlow
    {
        private readonly WfHelper _wfHelper;
        public AoWorkFlow()
        {
            _wfHelper = new WfHelper();
        }

        /// <summary>
        /// Loads the case with its WFStatus, then returns the rules of the AO workflow definition
        /// whose source status is that status, together with their event types and target statuses.
        /// These are the transitions available from the current status.
        /// </summary>
        public List<WFRules> GetAvailablesWfRules(Guid aoAssessmentObid)
        {
            using (AEPersistence persistence = new AEPersistence())
            {
                var wfDef = _wfHelper.GetAoWfDefinition(persistence);
                var actualStatus = (EntityList<AoAssessment>)persistence.Search("AoAssessment.OBID=:key", string.Empty, typeof(AoAssessment), new[] { "WFStatus" }, new[] { "key" }, new object[] { aoAssessmentObid.ToByteArray() });
                var wfRules = (EntityList<WFRules>)persistence.Search("WFDEFINITION_FK=:wfdef AND SOURCESTATUS_FK=:status", string.Empty, typeof(WFRules), new[] { "SourceStatus", "EventType", "TargetStatus" }, new[] { "wfdef", "status" }, new object[] { wfDef.OBID.ToByteArray(), actualStatus[0].WFStatus.OBID.ToByteArray() });

                return wfRules.ToList<WFRules>();
            }
        }

        /// <summary>
        /// Runs the transition in a new transaction and commits on success. On any exception it
        /// aborts, and ReturnMessage holds the exception message followed by its stack trace. The
        /// connection is closed in every case.
        /// </summary>
        public ReturnClass ChangeStatus(Guid sessionId, Guid aoAssessmentObid, Guid wfRulesObid)
        {
            var result = new ReturnClass { IsOk = false };
            using (var persistence = new AEPersistence())
            {
                try
                {
                    persistence.OpenConnection();
                    persistence.Enlist(EnlistMethodEnum.UseNewConnection);
                    result = ChangeStatus(sessionId, aoAssessmentObid, wfRulesObid, persistence);
                    persistence.Commit();
                }
                catch (Exception ex)
                {
                    if(persistence.IsInTransaction()) persistence.Abort();
                    result.ReturnMessage = ex.Message + Environment.NewLine + ex.StackTrace;
                }
                finally
                {
                    persistence.CloseConnection();
                }
            }
            return result;
        }

        /// <summary>
        /// Runs inside the caller's transaction and neither commits nor aborts. The rule is looked
        /// up only by its OBID. An unknown rule id leaves everything untouched and returns "Invalid
        /// WFRule Id".
        /// </summary>
        public ReturnClass ChangeStatus(Guid sessionId, Guid aoAssessmentObid, Guid wfRulesObid, AEPersistence persistence)
        {

            var result = new ReturnClass { IsOk = false };

            var newStatusRules = (EntityList<WFRules>)persistence.Search("WFRules.OBID=:key", string.Empty, typeof(WFRules), new[] { "EventType", "TargetStatus" }, new[] { "key" }, new object[] { wfRulesObid.ToByteArray() });
            var aoAssessment = (EntityList<AoAssessment>)persistence.Search("OBID=:key", string.Empty, typeof(AoAssessment), new[] { "key" }, new object[] { aoAssessmentObid.ToByteArray() });

            var aoUser = _wfHelper.GetRequestedUser(sessionId);

            if (newStatusRules.Count > 0)
            {

                // The new status is written with a direct UPDATE rather than through SaveEntity.
                // The event then records the rule's event type, the requesting user and a UTC
                // timestamp.
                persistence.ExecuteQuery("UPDATE AOASSESSMENT SET WFSTATUS_FK =:status WHERE OBID = :assKey", new[] { "status", "assKey" }, new object[] { newStatusRules[0].TargetStatus.OBID.ToByteArray(), aoAssessmentObid.ToByteArray() });
                var aoEvent = new AoEvents
                    {
                        AoAssessment = aoAssessment[0],
                        AeeBusRole = aoUser,
                        EventType = newStatusRules[0].EventType,
                        RequestedBy = aoUser.Login_Name,
                        RequestedDate = DateTime.UtcNow
                    };
                persistence.SaveEntity(aoEvent);

                // The notification is sent after the update and the event are written to the same
                // persistence.
                var notificator = SetupNotificator(persistence);
                notificator.SendNotification(NotificationTypes.EventOccurred, aoAssessmentObid);

                result.IsOk = true;
            }
            else
            {
                result.ReturnMessage = "Invalid WFRule Id";
            }

            return result;
        }

        /// <summary>
        /// All five repositories wrap the caller's persistence, so the notification engine works
        /// through the same connection as the status change.
        /// </summary>
        private static ScheduledNotificator SetupNotificator(AEPersistence motorPersistence)
        {
            var caseRepository = new CaseRepository(motorPersistence);
            var commonRepository = new CommonRepository(motorPersistence);
            var locationRepository = new CaseLocationRepository(motorPersistence);
            var compromiseRepository = new CompromiseRepository(motorPersistence);
            var configRepository = new CaseConfigRepository(motorPersistence);
            var notificationContext = new NotificationContext(caseRepository, commonRepository, locationRepository, compromiseRepository, configRepository);
            var notificationEngine = new ScheduledNotificator(notificationContext);
            
            return notificationEngine;
        }

        /// <summary>
        /// Returns the translation of the case's current workflow status, read in a persistence of
        /// its own.
        /// </summary>
        public WFStatusTransLation GetStatusTransLation(Guid aoAssessmentObid)
        {
            WFStatusTransLation result;
            using (AEPersistence persistence = new AEPersistence())
            {
                var actualStatus = (EntityList<AoAssessment>)persistence.Search("AoAssessment.OBID=:key", string.Empty, typeof(AoAssessment), new[] { "WFStatus" }, new[] { "key" }, new object[] { aoAssessmentObid.ToByteArray() });
                
                result = _wfHelper.GetStatusTranslation(actualStatus[0].WFStatus.OBID, persistence);
            }

            return result;
        }

        /// <summary>
        /// Returns the case's events ordered by REQUESTEDDATE, with AeeBusRole and EventType
        /// loaded. Any exception is traced and an empty list is returned, so callers cannot tell an
        /// error from a case with no events.
        /// </summary>
        public List<AoEvents> GetHistoricalAoEvent(Guid aoAssessmentObid)
        {
            try
            {
                EntityList<AoEvents> aoEvent;

                using (AEPersistence persistence = new AEPersistence())
                {
                    aoEvent = (EntityList<AoEvents>)persistence.Search("AOEVENTS.AOASSESSMENT_FK=:key", 
                                         "AOEVENTS.REQUESTEDDATE",
                                         typeof(AoEvents),
                                         new[] { "AeeBusRole", "EventType"}, 
                                         new[] { "key" }, 
                                         new object[] { aoAssessmentObid.ToByteArray() });
                }

                if (aoEvent.Count > 0) return aoEvent.ToList<AoEvents>();
            }
            catch (Exception ex)
            {
                AxTrace.TraceException(ex);
            }
            return new List<AoEvents>();
        }

        /// <summary>
        /// Returns the last event in REQUESTEDDATE order, or null when there are no events or the
        /// lookup failed.
        /// </summary>
        public AoEvents GetCurrentAoEvent(Guid aoAssessmentObid)
        {
            try
            {
                var aoEventList = this.GetHistoricalAoEvent(aoAssessmentObid);

                if (aoEventList.Count > 0) return aoEventList[aoEventList.Count - 1];
            }
            catch (Exception ex)
            {
                AxTrace.TraceException(ex);
            }
            return null;
        }
    }
}
