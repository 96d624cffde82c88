using System;


using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Architectural.WorkFlow;

namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.Helpers
{
    public class WfHelper
    {
        /// <summary>
        /// get the Appraisal Only workflow definition 
        /// </summary>
        /// <returns>the wf definition for appraisal only</returns>
        public WFDefinition GetAoWfDefinition()
        {
            WFDefinition ret;
            using(AEPersistence persistance = new AEPersistence())
            {
                ret = GetAoWfDefinition(persistance);
            }
            return ret;
        }

        /// <summary>
        /// get the Appraisal Only workflow definition 
        /// </summary>
        /// <param name="persistance">the persistance to use</param>
        /// <returns>the wf definition for appraisal only</returns>
        public WFDefinition GetAoWfDefinition(AEPersistence persistance)
        {
            WFDefinition retVal = null;

            // the obid of the appraisal only workflow definition record
            Guid aoWfDefinitionId = new Guid("05A4D50D-5F09-F760-E053-743D420A2BA6");

            EntityList<WFDefinition> wfDefinition = (EntityList<WFDefinition>)persistance.Search("OBID=:key", string.Empty, typeof(WFDefinition), new string[] { "key" }, new object[] { aoWfDefinitionId.ToByteArray() }, 0);
            if (wfDefinition.Count > 0)
            {
                // we found the related workflow definition  -> we set the AoWfDefinition
                retVal = wfDefinition[0];
            }

            return retVal;
        }
        /// <summary>
        /// get the AeeBusRole of the requested user - so the one who started the case
        /// </summary>
        /// <param name="sessionId">the current session id</param>
        public AeeBusRole GetRequestedUser(Guid sessionId)
        {
            using (AEPersistence aePersistence = new AEPersistence())
            {
                return GetRequestedUser(sessionId, aePersistence);
            }
        }

        /// <summary>
        /// Gets the requested user.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        /// <param name="aePersistence">The ae persistence.</param>
        /// <returns>the requesting user - so the one who has staretd the case</returns>
        public AeeBusRole GetRequestedUser(Guid sessionId, AEPersistence aePersistence)
        {
            Guid reqById = Guid.Empty;
            EntityList<AeeSessionHistory> sessionHistories = (EntityList<AeeSessionHistory>)aePersistence.Search("AeeSessionHistory.OBID=:sessionId", string.Empty, typeof(AeeSessionHistory), new string[] { "AeeBusRole" }, new string[] { "sessionId" }, new object[] { sessionId.ToByteArray() }, 0);

            if (sessionHistories.Count > 0) reqById = sessionHistories[0].AeeBusRole.OBID;

            EntityList<AeeBusRole> aeeBusRole = (EntityList<AeeBusRole>)aePersistence.Search("AeeBusRole.OBID=:reqById", string.Empty, typeof(AeeBusRole), new string[] { "Company" }, new string[] { "reqById" }, new object[] { reqById.ToByteArray() }, 0);

            if (aeeBusRole.Count > 0)
                return aeeBusRole[0];
            else
                return null;
        }


        /// <summary>
        /// get the wf status trafo for the statusId
        /// </summary>
        /// <param name="wfStatus">the status id</param>
        /// <returns>the wf status trafo for the status id</returns>
        public WFStatusTransLation GetStatusTranslation(Guid wfStatus)
        {
            using (AEPersistence persistance = new AEPersistence())
            {
                return GetStatusTranslation(wfStatus, persistance);
            }
        }

        /// <summary>
        /// get the wf status trafo for the statusId
        /// </summary>
        /// <param name="wfStatus">the status id</param>
        /// <param name="persistance">the persistance to use</param>
        /// <returns>the wf status trafo for the status id</returns>
        public WFStatusTransLation GetStatusTranslation(Guid wfStatus, AEPersistence persistance)
        {
            WFDefinition wfDef = GetAoWfDefinition();

            EntityList<WFStatusTransLation> statusTrafos = (EntityList<WFStatusTransLation>)persistance.Search("WFSTATUS_FK=:status AND WFDEFINITION_FK=:wfobid", string.Empty, typeof(WFStatusTransLation), new string[] { "WFStatus" }, new string[] { "status", "wfobid" }, new object[] { wfStatus.ToByteArray(), wfDef.OBID.ToByteArray() }, 0);

            if (statusTrafos.Count > 0)
                return statusTrafos[0];
            else
                return null;
        }


        /// <summary>
        /// get the ao asssessment entry for the assessment id
        /// </summary>
        /// <param name="assessmentObid">the assessment id</param>
        /// <returns>the ao asssessment entry</returns>
        public AoAssessment GetAoAssessment(Guid assessmentObid)
        {
            using (AEPersistence aePersistence = new AEPersistence())
            {
                return GetAoAssessment(assessmentObid, aePersistence);
            }
        }

        /// <summary>
        /// get the ao asssessment entry for the assessment id
        /// </summary>
        /// <param name="assessmentObid">the assessment id</param>
        /// <param name="persistance">the persistance to use</param>
        /// <returns>the ao asssessment entry</returns>
        public AoAssessment GetAoAssessment(Guid assessmentObid, AEPersistence persistance)
        {
            EntityList<AoAssessment> aoAssessments = (EntityList<AoAssessment>)persistance.Search("ASSESSMENT_FK=:assessmentKey", string.Empty, typeof(AoAssessment), new string[] { "Company", "WFStatus" }, new string[] { "assessmentKey" }, new object[] { assessmentObid.ToByteArray() }, 0);

            if (aoAssessments.Count > 0)
                return aoAssessments[0];
            else
                return null;
        }

        /// <summary>
        /// gets the event type save again by it's code
        /// </summary>
        /// <param name="code">the code to seaarch the event type for</param>
        /// <returns>the event type</returns>
        public EventType GetEventType(string code)
        {
            using (AEPersistence persistence = new AEPersistence())
            {
                return GetEventType(code, persistence);
            }
        }

        /// <summary>
        /// gets the event type save again by it's code
        /// </summary>
        /// <param name="code">the code to seaarch the event type for</param>
        /// <param name="persistance">the persistance to use</param>
        /// <returns>the event type</returns>
        public EventType GetEventType(string code, AEPersistence persistance)
        {
            EntityList<EventType> eventTypes = (EntityList<EventType>)persistance.Search("CODE=:code", null, typeof(EventType), new string[] { "code" }, new object[] { code }, 0);

            if (eventTypes.Count > 0)
                return eventTypes[0];
            else
                return null;
        }
    }
}
