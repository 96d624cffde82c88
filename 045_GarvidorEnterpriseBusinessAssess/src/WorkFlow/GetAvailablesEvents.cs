/*
 * Lists the workflow event types available from a given status, either for a company or for a work
 * provider, and looks up event types and an assessment's current workflow status. The overloads
 * that take WFStatus or AeeBusRole objects reduce them to their OBID and pass the call on to the
 * Guid-based methods. Each Guid-based method opens its own AEPersistence inside a using block,
 * using the caller's session id when one is given, and hands the actual query to
 * PackageWorkFlowNet. Most of them replace an empty source status with a fixed default before
 * querying. The methods that catch failures rethrow them as a plain Exception that carries only
 * the original message.
 */
using System;
using System.Collections.Generic;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Architectural.WorkFlowNet;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.WorkFlow
{
    public class GetAvailablesEvents
    {
        /// <summary>
        /// Status id used in place of Guid.Empty as the source status. It is readonly and set at
        /// construction, so every call on every instance uses the same value.
        /// </summary>
        private readonly Guid _defaultStatus = new Guid("ECF39767-40EA-4452-BFD8-6423A94B1AD3");

        #region GetAvailablesEventsForCompany

        /// <summary>
        /// Only the status's OBID is used. A null sourceStatus throws NullReferenceException here,
        /// before any persistence is opened.
        /// </summary>
        public List<EventType> GetAvailablesEventsForCompany(WFStatus sourceStatus, Guid companyId)
        {
            return this.GetAvailablesEventsForCompany(sourceStatus.OBID, companyId);
        }

        public List<EventType> GetAvailablesEventsForCompany(WFStatus sourceStatus, Guid companyId, AeeBusRole aeeBusRole)
        {
            // A null role is not rejected: it becomes Guid.Empty, and the role-checking query
            // still runs with that empty id.
            return aeeBusRole == null ? 
                GetAvailablesEventsForCompanyCheckAeebusrole(sourceStatus.OBID, companyId, Guid.Empty) : 
                GetAvailablesEventsForCompanyCheckAeebusrole(sourceStatus.OBID, companyId, aeeBusRole.OBID);
        }

        /// <summary>
        /// Same query as the two-argument overload, but persistence is opened under the caller's
        /// session.
        /// </summary>
        public List<EventType> GetAvailablesEventsForCompany(WFStatus sourceStatus, Guid companyId, Guid sessionId)
        {
            return this.GetAvailablesEventsForCompany(sourceStatus.OBID, companyId, sessionId);
        }

        #endregion

        #region GetAvailablesEventsForWp

        public List<EventType> GetAvailablesEventsForWp(WFStatus sourceStatus, Guid workProviderId)
        {
            return this.GetAvailablesEventsForWp(sourceStatus.OBID, workProviderId);
        }

        /// <summary>
        /// A null role becomes Guid.Empty, as in the company variant.
        /// </summary>
        public List<EventType> GetAvailablesEventsForWp(WFStatus sourceStatus, Guid workProviderId, AeeBusRole aeeBusRole)
        {
            return aeeBusRole == null ? 
                GetAvailablesEventsForWPCheckAeebusrole(sourceStatus.OBID, workProviderId, Guid.Empty) : 
                GetAvailablesEventsForWPCheckAeebusrole(sourceStatus.OBID, workProviderId, aeeBusRole.OBID);
        }

        public List<EventType> GetAvailablesEventsForWp(WFStatus sourceStatus, Guid workProviderId, Guid sessionId)
        {
            return this.GetAvailablesEventsForWp(sourceStatus.OBID, workProviderId, sessionId);
        }

        /// <summary>
        /// Identifies the work provider by numeric code instead of by Guid, and routes to the
        /// int-keyed overloads further down.
        /// </summary>
        public List<EventType> GetAvailablesEventsForWp(WFStatus sourceStatus, int workProviderCode)
        {
            return this.GetAvailablesEventsForWp(sourceStatus.OBID, workProviderCode);
        }

        /// <summary>
        /// Routes to the int-keyed role check, which, unlike the Guid-keyed one, also applies the
        /// default status.
        /// </summary>
        public List<EventType> GetAvailablesEventsForWp(WFStatus sourceStatus, int workProviderCode, AeeBusRole aeeBusRole)
        {
            return aeeBusRole == null ?
                GetAvailablesEventsForWPCheckAeebusrole(sourceStatus.OBID, workProviderCode, Guid.Empty) :
                GetAvailablesEventsForWPCheckAeebusrole(sourceStatus.OBID, workProviderCode, aeeBusRole.OBID);
        }

        public List<EventType> GetAvailablesEventsForWp(WFStatus sourceStatus, int workProviderCode, Guid sessionId)
        {
            return this.GetAvailablesEventsForWp(sourceStatus.OBID, workProviderCode, sessionId);
        }

        #endregion

        #region GetAvailablesEventsForCompany

        /// <summary>
        /// Persistence is opened without a session. For example, Guid.Empty as sourceStatusId
        /// queries with _defaultStatus, while any other id is passed through unchanged.
        /// </summary>
        public List<EventType> GetAvailablesEventsForCompany(Guid sourceStatusId, Guid companyId)
        {
            List<EventType> list; //lista de retorno del m茅todo
            try
            {
                using (AEPersistence aePersistence = new AEPersistence())
                {
                    // Guid is a value type, so reassigning the parameter changes only this
                    // method's copy and never the caller's variable.
                    if (sourceStatusId == Guid.Empty)
                        sourceStatusId = _defaultStatus;

                    list = PackageWorkFlowNet.GetAvailablesEventsForCompany(sourceStatusId, companyId, aePersistence);
                }
            }
            catch (Exception ex)
            {
                // Only the message survives. The original exception type, inner exception and
                // stack trace are dropped, so callers can catch nothing more specific than
                // Exception.
                throw new Exception(ex.Message);
            }

            return list;
        }

        /// <summary>
        /// There is no default-status substitution here: an empty sourceStatusId reaches
        /// PackageWorkFlowNet as Guid.Empty, unlike in GetAvailablesEventsForCompany.
        /// </summary>
        public List<EventType> GetAvailablesEventsForCompanyCheckAeebusrole(Guid sourceStatusId, Guid companyId, Guid aeeBusRoleObid)
        {
            List<EventType> list; //lista de retorno del m茅todo
            try
            {
                using (AEPersistence aePersistence = new AEPersistence())
                {
                    list = PackageWorkFlowNet.GetAvailablesEventsForCompanyCheckAeebusrole(sourceStatusId,
                                                                                           companyId,
                                                                                           aeeBusRoleObid,
                                                                                           aePersistence);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return list;
        }

        /// <summary>
        /// Same steps as the two-argument version, but AEPersistence is built from sessionId, so
        /// the query runs within the caller's session.
        /// </summary>
        public List<EventType> GetAvailablesEventsForCompany(Guid sourceStatusId, Guid companyId, Guid sessionId)
        {
            List<EventType> list; //lista de retorno del m茅todo
            try
            {
                using (AEPersistence aePersistence = new AEPersistence(sessionId))
                {
                    if (sourceStatusId == Guid.Empty)
                        sourceStatusId = _defaultStatus;

                    list =
                        PackageWorkFlowNet.GetAvailablesEventsForCompany(sourceStatusId, companyId,
                                                                         aePersistence);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return list;
        }

        #endregion

        #region GetAvailablesEventsForWp

        /// <summary>
        /// Work provider lookup by Guid without a session. An empty status falls back to
        /// _defaultStatus.
        /// </summary>
        public List<EventType> GetAvailablesEventsForWp(Guid sourceStatusId, Guid workProviderId)
        {
            List<EventType> list;
            try
            {
                using (AEPersistence aePersistence = new AEPersistence())
                {
                    if (sourceStatusId == Guid.Empty)
                        sourceStatusId = _defaultStatus;

                    list = PackageWorkFlowNet.GetAvailablesEventsForWp(sourceStatusId, workProviderId, aePersistence);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return list;
        }

        /// <summary>
        /// As in the company role check, an empty sourceStatusId is passed through without the
        /// default being applied.
        /// </summary>
        public List<EventType> GetAvailablesEventsForWPCheckAeebusrole(Guid sourceStatusId, Guid workProviderId, Guid aeeBusRoleObid)
        {
            List<EventType> list; //lista de retorno del m茅todo
            try
            {
                using (AEPersistence aePersistence = new AEPersistence())
                {
                    list = PackageWorkFlowNet.GetAvailablesEventsForWpCheckAeebusrole(sourceStatusId,
                                                                                      workProviderId,
                                                                                      aeeBusRoleObid,
                                                                                      aePersistence);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return list;
        }

        /// <summary>
        /// Session-bound form of the Guid-keyed work provider query. The session id goes only to
        /// AEPersistence, not to the package call.
        /// </summary>
        public List<EventType> GetAvailablesEventsForWp(Guid sourceStatusId, Guid workProviderId, Guid sessionId)
        {
            List<EventType> list; //lista de retorno del m茅todo
            try
            {
                using (AEPersistence aePersistence = new AEPersistence(sessionId))
                {
                    if (sourceStatusId == Guid.Empty)
                        sourceStatusId = _defaultStatus;

                    list =
                        PackageWorkFlowNet.GetAvailablesEventsForWp(sourceStatusId, workProviderId,
                                                                    aePersistence);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return list;
        }

        /// <summary>
        /// Persistence is opened without a session. The package overload that takes an int code is
        /// used to resolve the provider.
        /// </summary>
        public List<EventType> GetAvailablesEventsForWp(Guid sourceStatusId, int workProviderCode)
        {
            List<EventType> list;
            try
            {
                using (AEPersistence aePersistence = new AEPersistence())
                {
                    if (sourceStatusId == Guid.Empty)
                        sourceStatusId = _defaultStatus;

                    list = PackageWorkFlowNet.GetAvailablesEventsForWp(sourceStatusId, workProviderCode, aePersistence);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return list;
        }

        /// <summary>
        /// This is the only role-checking variant that substitutes _defaultStatus for an empty
        /// source status.
        /// </summary>
        public List<EventType> GetAvailablesEventsForWPCheckAeebusrole(Guid sourceStatusId, int workProviderCode, Guid aeeBusRoleObid)
        {
            List<EventType> list;
            try
            {
                using (AEPersistence aePersistence = new AEPersistence())
                {
                    if (sourceStatusId == Guid.Empty)
                        sourceStatusId = _defaultStatus;

                    list = PackageWorkFlowNet.GetAvailablesEventsForWpCheckAeebusrole(sourceStatusId, workProviderCode, aeeBusRoleObid, aePersistence);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return list;
        }

        public List<EventType> GetAvailablesEventsForWp(Guid sourceStatusId, int workProviderCode, Guid sessionId)
        {
            List<EventType> list;
            try
            {
                using (AEPersistence aePersistence = new AEPersistence(sessionId))
                {
                    if (sourceStatusId == Guid.Empty)
                        sourceStatusId = _defaultStatus;

                    // Here sessionId is passed both to AEPersistence and to the package call. The
                    // Guid-keyed session overload passes it only to AEPersistence.
                    list = PackageWorkFlowNet.GetAvailablesEventsForWp(sourceStatusId, workProviderCode, sessionId, aePersistence);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return list;
        }
        #endregion

        /// <summary>
        /// Passes Guid.Empty as the session id, so persistence is created through the session
        /// constructor rather than the parameterless one the other lookups use.
        /// </summary>
        public EventType GetEventType(String code)
        {
            return GetEventType(Guid.Empty, code);
        }

        /// <summary>
        /// There is no try/catch, so exceptions from the search or the cast reach the caller
        /// unchanged, with their original type.
        /// </summary>
        public EventType GetEventType(Guid sessionId, String code)
        {

            using (AEPersistence aePersistence = new AEPersistence(sessionId))
            {

                // The ":code" placeholder is bound by name from the parallel arrays ("code" maps
                // to the code argument), so the value is never spliced into the filter text. If
                // Search returns anything other than an EntityList<EventType>, the cast throws
                // InvalidCastException.
                EntityList<EventType> eventTypes =
                    (EntityList<EventType>)
                    aePersistence.Search("CODE=:code", string.Empty, typeof(EventType), new String[] { "code" }, new object[] { code });

                // When several rows share the code, the first in the returned order wins. When
                // none match, the method returns null.
                if (eventTypes.Count > 0)
                    return eventTypes[0];

                return null;


            }
        }

        #region GetStatus y GetStatusCode

        /// <summary>
        /// Returns the OBID of the assessment's current workflow status, or Guid.Empty when no
        /// status comes back.
        /// </summary>
        public Guid GetCurrentStatusForAssessment(Guid assessmentId)
        {
            Guid currentStatusId = Guid.Empty;

            WFStatus wfStatus = null;

            try
            {
                using (AEPersistence aePersistence = new AEPersistence())
                {
                    // The status is delivered through the out parameter. Only its OBID is kept;
                    // the rest of the WFStatus is discarded once the persistence is disposed.
                    PackageWorkFlowNet.GetSnapshotAssessmentSummaryWFStatus(assessmentId, out wfStatus, aePersistence);
                    if (wfStatus != null)
                    {
                        currentStatusId = wfStatus.OBID;
                    }
                }
            }


            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }


            return currentStatusId;
        }

        /// <summary>
        /// Despite the name, this returns an EventType, taken from the second out parameter of the
        /// snapshot call rather than from the status itself.
        /// </summary>
        public EventType GetCurrentStatusCodeForAssessment(Guid assessmentId)
        {
            EventType nullEventType = null;
            WFStatus wfStatus = null;
            EventType eventType = null;

            try
            {
                using (AEPersistence aePersistence = new AEPersistence())
                {
                    PackageWorkFlowNet.GetSnapshotAssessmentSummaryWFStatus(assessmentId,out wfStatus, out eventType, aePersistence);
                    // nullEventType is simply the result holder. It stays null when the package
                    // yields no event type, so callers get null rather than an exception in that
                    // case.
                    if (eventType != null)
                    {
                        nullEventType = eventType;
                    }
                }
            }


            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }


            return nullEventType;
        }

        /// <summary>
        /// Session-bound counterpart of the one-argument version. It returns Guid.Empty under the
        /// same conditions.
        /// </summary>
        public Guid GetCurrentStatusForAssessment(Guid assessmentId, Guid sessionId)
        {
            Guid currentStatusId = Guid.Empty;

            WFStatus wfStatus = null;
            try
            {
                using (AEPersistence aePersistence = new AEPersistence(sessionId))
                {
                    PackageWorkFlowNet.GetSnapshotAssessmentSummaryWFStatus(assessmentId, out wfStatus, aePersistence);
                    if (wfStatus != null)
                    {
                        currentStatusId = wfStatus.OBID;
                    }
                }
            }


            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }


            return currentStatusId;
        }


        #endregion


    }
}
