/*
 * Saves a workflow transaction (assessment, event type, role) through
 * PackageWorkFlowNet.SaveTransaction and returns its boolean result. There are three overload
 * families, chosen by the last parameter. With no persistence argument, a new default
 * AEPersistence is created. With an AEPersistence argument, the caller's instance is passed
 * straight through. With a sessionId, a new AEPersistence is built for that session. Object
 * arguments (EventType, AeeBusRole) are reduced to their OBID, and each family ends in a
 * Guid-based or code-based core.
 */
using System;
using Garvidor.Enterprise.Architectural.WorkFlowNet;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.Events
{
    public class Transactions
    {
        /// <summary>
        /// Entity overloads only unwrap .OBID and delegate. A null eventType or aeeBusRole throws
        /// NullReferenceException here, before any try block, so that error is not rewrapped.
        /// </summary>
        public bool SaveTransaction(Guid assessmentObid, EventType eventType, AeeBusRole aeeBusRole)
        {
            return SaveTransaction(assessmentObid, eventType, aeeBusRole.OBID);                
        }
        public bool SaveTransaction(Guid assessmentObid, EventType eventType, Guid aeeBusRoleObid)
        {
            return SaveTransaction(assessmentObid, eventType.OBID, aeeBusRoleObid);
        }
        public bool SaveTransaction(Guid assessmentObid, Guid eventTypeObid, AeeBusRole aeeBusRole)
        {
            return SaveTransaction(assessmentObid, eventTypeObid, aeeBusRole.OBID);
        }
        public bool SaveTransaction(Guid assessmentObid, string eventTypeCode, AeeBusRole aeeBusRole)
        {
            return SaveTransaction(assessmentObid, eventTypeCode, aeeBusRole.OBID);
        }
        /// <summary>
        /// Core for the no-persistence family: a fresh AEPersistence is created for each call, so
        /// consecutive saves share no persistence object.
        /// </summary>
        public bool SaveTransaction(Guid assessmentObid, Guid eventTypeObid, Guid aeeBusRoleObid)
        {
            var retVal = false;
            try
            {
                var persistence = new AEPersistence();
                retVal = PackageWorkFlowNet.SaveTransaction(assessmentObid, eventTypeObid, aeeBusRoleObid,persistence);
            }
            catch (Exception ex)
            {
                // Any failure from construction or the save reaches the caller as a plain
                // Exception with only the original message. Callers can only catch Exception, not
                // the original type.
                throw new Exception(ex.Message);
            }
            return retVal;
        }

        /// <summary>
        /// Same as the Guid core, but the event type is identified by its code string and resolved
        /// inside PackageWorkFlowNet.
        /// </summary>
        public bool SaveTransaction(Guid assessmentObid, string eventTypeCode, Guid aeeBusRoleObid)
        {
            var retVal = false;
            try
            {
                var persistence = new AEPersistence();
                retVal = PackageWorkFlowNet.SaveTransaction(assessmentObid, eventTypeCode, aeeBusRoleObid, persistence);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return retVal;
        }

        /// <summary>
        /// Resolves to the (EventType, Guid, AEPersistence) overload below, so the caller's
        /// persistence instance is reused.
        /// </summary>
        public bool SaveTransaction(Guid assessmentObid, EventType eventType, AeeBusRole aeeBusRole, AEPersistence persistance)
        {
            return SaveTransaction(assessmentObid, eventType , aeeBusRole.OBID, persistance);                
        }

        /// <summary>
        /// The caller-supplied persistence overloads have no try/catch, so exceptions propagate
        /// with their original type. The caller owns the persistence object's lifetime.
        /// </summary>
        public bool SaveTransaction(Guid assessmentObid, EventType eventType, Guid aeeBusRoleObid, AEPersistence persistance)
        {
            return PackageWorkFlowNet.SaveTransaction(assessmentObid, eventType.OBID, aeeBusRoleObid,persistance);
        }
        public bool SaveTransaction(Guid assessmentObid, Guid eventTypeObid, AeeBusRole aeeBusRole, AEPersistence persistance)
        {
            return PackageWorkFlowNet.SaveTransaction(assessmentObid, eventTypeObid, aeeBusRole.OBID, persistance);
        }
        public bool SaveTransaction(Guid assessmentObid, string eventTypeCode, AeeBusRole aeeBusRole, AEPersistence persistance)
        {
            return PackageWorkFlowNet.SaveTransaction(assessmentObid, eventTypeCode, aeeBusRole.OBID, persistance);
        }

        /// <summary>
        /// Session overloads follow the same unwrap chain. For example, (EventType, AeeBusRole,
        /// sessionId) goes to (EventType, Guid, sessionId), then to the Guid core below.
        /// </summary>
        public bool SaveTransaction(Guid assessmentObid, EventType eventType, AeeBusRole aeeBusRole, Guid sessionId)
        {
            return SaveTransaction(assessmentObid, eventType, aeeBusRole.OBID, sessionId);                
        }
        public bool SaveTransaction(Guid assessmentObid, EventType eventType, Guid aeeBusRoleObid, Guid sessionId)
        {
            return SaveTransaction(assessmentObid, eventType.OBID, aeeBusRoleObid, sessionId);
        }
        public bool SaveTransaction(Guid assessmentObid, Guid eventTypeObid, AeeBusRole aeeBusRole, Guid sessionId)
        {
            return SaveTransaction(assessmentObid, eventTypeObid, aeeBusRole.OBID, sessionId);
        }
        public bool SaveTransaction(Guid assessmentObid, string eventTypeCode, AeeBusRole aeeBusRole, Guid sessionId)
        {
            return SaveTransaction(assessmentObid, eventTypeCode, aeeBusRole.OBID, sessionId);
        }

        /// <summary>
        /// Core for the session family: matches the no-persistence core except that the persistence
        /// is bound to sessionId.
        /// </summary>
        public bool SaveTransaction(Guid assessmentObid, Guid eventTypeObid, Guid aeeBusRoleObid, Guid sessionId)
        {
            var retVal = false;
            try
            {
                // The session is fixed at construction, so every save in this call uses the given
                // sessionId.
                var persistence = new AEPersistence(sessionId);
                retVal = PackageWorkFlowNet.SaveTransaction(assessmentObid, eventTypeObid, aeeBusRoleObid, persistence);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return retVal;
        }

        /// <summary>
        /// Code-string variant of the session core, with the same wrapping of failures into a plain
        /// Exception.
        /// </summary>
        public bool SaveTransaction(Guid assessmentObid, string eventTypeCode, Guid aeeBusRoleObid, Guid sessionId)
        {
            var retVal = false;
            try
            {
                var persistence = new AEPersistence(sessionId);
                retVal = PackageWorkFlowNet.SaveTransaction(assessmentObid, eventTypeCode, aeeBusRoleObid, persistence);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            return retVal;
        }
    }
}
