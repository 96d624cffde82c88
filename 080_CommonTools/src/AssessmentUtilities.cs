/*
 * Looks up assessments, snapshots, insurers, work providers, users, contacts and lookup data
 * through AEPersistence, and opens or ends data-service sessions through UserServices. Most
 * methods run their query under the session given to the constructor, held in m_SessionId. Some
 * use a parameterless AEPersistence, a connection string taken from configuration by country name,
 * or a separate session created for another company. Guid keys are bound as their 16-byte
 * ToByteArray form and read back with new Guid(byte[]). A miss returns Guid.Empty, null or a new
 * empty entity, depending on the method. Admin-info and row-definition results come back as
 * serialised, compressed byte arrays, not as objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Garvidor.Enterprise.Architectural.WorkFlowNet;
using Garvidor.Enterprise.Architectural;
using System.Data;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Database;
using Garvidor.Common;
using Oracle.DataAccess.Client;
using Garvidor.Enterprise.Persistence.EventSubscriptionPublication.Filters;
using System.Configuration;

namespace CommonTools
{
    /// <summary>
    /// Its only state is the session id, and each method creates and disposes its own AEPersistence
    /// in a using block. One instance can therefore serve any number of calls under the same
    /// session.
    /// </summary>
    public class AssessmentUtilities
    {
        /// <summary>
        /// Session used by every method that builds AEPersistence(m_SessionId). It is Guid.Empty
        /// after the parameterless constructor, and those methods then pass an empty session to the
        /// persistence layer.
        /// </summary>
        System.Guid m_SessionId = Guid.Empty;

        /// <summary>
        /// Stores the session as given. Of the methods shown, only GetEventBySnapshotId validates
        /// it, through UserServices.IsSessionIdValid.
        /// </summary>
        public AssessmentUtilities(Guid SessionId)
        {
            m_SessionId = SessionId;
        }

        /// <summary>
        /// Leaves the session empty. Methods that build a parameterless AEPersistence or take their
        /// own session argument behave the same either way.
        /// </summary>
        public AssessmentUtilities()
        {
            m_SessionId = Guid.Empty;
        }

        /// <summary>
        /// Maps a WAN string to its assessment key with raw SQL against T_ASSESSMENTSUMMARY. If
        /// several rows match, only the first row returned is used. No match gives Guid.Empty.
        /// </summary>
        public Guid GetAssessmentIdByWAN(string wan)
        {
            // new Guid() equals Guid.Empty, which is the "not found" result that callers test for.
            Guid ASSESSMENT_FK = new Guid();

            using (AEPersistence aep = new AEPersistence(m_SessionId))
            {
                try
                {
                    // The connection is opened here and closed in finally, so it is released even
                    // when the query or the Guid conversion throws.
                    aep.OpenConnection();

                    StringBuilder sb = new StringBuilder();
                    sb.Append("SELECT ASS.ASSESSMENT_FK FROM T_ASSESSMENTSUMMARY ASS WHERE ASS.WAN = :p_WAN");
                    // Parameter names and values are paired by position in the two arrays. The
                    // name matches the :p_WAN placeholder in the SQL text.
                    string[] parameters = { "p_WAN" };
                    object[] paramValues = { wan };

                    DataTable dt = aep.ExecuteQuery(sb.ToString(), parameters, paramValues);

                    if (dt.Rows.Count > 0)
                    {
                        DataRow row = dt.Rows[0];
                        // The column holds the key's raw bytes. new Guid(byte[]) needs exactly 16
                        // bytes and rebuilds the value that ToByteArray produced on write. A NULL
                        // column arrives as DBNull and fails the byte[] cast with
                        // InvalidCastException.
                        byte[] ASSESSMENT_FK_BYTE = (byte[])row["ASSESSMENT_FK"];
                        ASSESSMENT_FK = new Guid(ASSESSMENT_FK_BYTE);
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    aep.CloseConnection();
                }
            }

            return ASSESSMENT_FK;
        }

        /// <summary>
        /// Returns the DocumentId, the assessment key, of the first SnapshotAssessmentSummary whose
        /// SNAPSHOTID equals the given snapshot, or Guid.Empty when none matches.
        /// GetSnapShotIdByAssessmentNumber goes the other way.
        /// </summary>
        public Guid GetAssessmentNumberBySnapShotId(Guid snapshotId)
        {
            Guid ASSESSMENT_FK = new Guid();

            using (AEPersistence aep = new AEPersistence(m_SessionId))
            {
                try
                {
                    aep.OpenConnection();
                    String strFilter = " SNAPSHOTID = :SNAPSHOT_FK";
                    string[] parameters = { "SNAPSHOT_FK" };
                    // The snapshot key is bound as its ToByteArray output so it matches the
                    // raw-byte key column. The same convention holds for every Guid parameter in
                    // this class.
                    object[] paramValues = { snapshotId.ToByteArray() };

                    // This Search overload takes the filter without the WHERE keyword, an order
                    // clause, the entity type, a list of related names, and the parameter arrays.
                    // Both null arguments leave ordering and related names unset.
                    EntityList entityList = aep.Search(strFilter, null, typeof(SnapshotAssessmentSummary), null, parameters, paramValues);
                    if (entityList.Count > 0)
                    {
                        SnapshotAssessmentSummary record = (SnapshotAssessmentSummary)entityList[0];
                        ASSESSMENT_FK = record.DocumentId;
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    aep.CloseConnection();
                }
            }

            return ASSESSMENT_FK;
        }

        /// <summary>
        /// Filters SnapshotAssessmentSummary by DOCUMENTID and returns the record's OBID. The
        /// snapshot id here is the summary's object id, not a SNAPSHOTID column value. No match
        /// gives Guid.Empty.
        /// </summary>
        public Guid GetSnapShotIdByAssessmentNumber(Guid ASSESSMENT_FK)
        {
            Guid snapshotId = new Guid();
            using (AEPersistence aep = new AEPersistence(m_SessionId))
            {
                try
                {
                    aep.OpenConnection();
                    String strFilter = " DOCUMENTID = :ASSESSMENT_FK";
                    string[] parameters = { "ASSESSMENT_FK" };
                    object[] paramValues = { ASSESSMENT_FK.ToByteArray() };

                    EntityList entityList = aep.Search(strFilter, null, typeof(SnapshotAssessmentSummary), null, parameters, paramValues);
                    if (entityList.Count > 0)
                    {
                        SnapshotAssessmentSummary record = (SnapshotAssessmentSummary)entityList[0];
                        // With several summaries for one assessment, only the first in search
                        // order is used.
                        snapshotId = record.OBID;
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    aep.CloseConnection();
                }
            }

            return snapshotId;
        }

        /// <summary>Get date of creation for the given assessment number</summary>
        public DateTime GetAssessmentCreationDateByAssessmentId(Guid ASSESSMENT_FK)
        {
            // new DateTime() is DateTime.MinValue, so a missing AssessmentSummary is seen by
            // callers as MinValue, not as an exception or null.
            DateTime creationDateTime = new DateTime();

            using (AEPersistence aep = new AEPersistence(m_SessionId))
            {
                try
                {
                    aep.OpenConnection();
                    String strFilter = " ASSESSMENT_FK = :ASSESSMENT_FK";
                    string[] parameters = { "ASSESSMENT_FK" };
                    object[] paramValues = { ASSESSMENT_FK.ToByteArray() };

                    EntityList entityList = aep.Search(strFilter, null, typeof(AssessmentSummary), null, parameters, paramValues);
                    if (entityList.Count > 0)
                    {
                        AssessmentSummary record = (AssessmentSummary)entityList[0];
                        creationDateTime = record.CreationDate;
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    aep.CloseConnection();
                }
            }

            return creationDateTime;
        }    

        /// <summary>
        /// Returns the first snapshot summary for the assessment, with WFStatus named in the
        /// related-name list. When none is found it returns a new empty SnapshotAssessmentSummary
        /// instead of null, so callers must check its fields rather than test for null.
        /// </summary>
        public SnapshotAssessmentSummary GetAssessmentSnapshotByAssessmentFk(Guid ASSESSMENT_FK)
        {
            SnapshotAssessmentSummary record = new SnapshotAssessmentSummary();
            using (AEPersistence aep = new AEPersistence(m_SessionId))
            {
                try
                {
                    aep.OpenConnection();
                    String strFilter = " DOCUMENTID = :ASSESSMENT_FK";
                    string[] parameters = { "ASSESSMENT_FK" };
                    object[] paramValues = { ASSESSMENT_FK.ToByteArray() };

                    // The related-name list is the only difference from the summary searches
                    // above. It names the WFStatus relation on the loaded record.
                    EntityList entityList = aep.Search(strFilter, null, typeof(SnapshotAssessmentSummary), new string[] { "WFStatus" }, parameters, paramValues);
                    if (entityList.Count > 0)
                    {
                        record = (SnapshotAssessmentSummary)entityList[0];
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    aep.CloseConnection();
                }
            }
            return record;
        }
        /// <summary>
        /// Same pattern against AssessmentSummary keyed by ASSESSMENT_FK. A miss yields a
        /// default-constructed AssessmentSummary, never null.
        /// </summary>
        public AssessmentSummary GetAssessmentSummaryByAssessmentId(Guid ASSESSMENT_FK)
        {
            AssessmentSummary record = new AssessmentSummary();
            using (AEPersistence aep = new AEPersistence(m_SessionId))
            {
                try
                {
                    aep.OpenConnection();
                    String strFilter = " ASSESSMENT_FK = :ASSESSMENT_FK";
                    string[] parameters = { "ASSESSMENT_FK" };
                    object[] paramValues = { ASSESSMENT_FK.ToByteArray() };

                    EntityList entityList = aep.Search(strFilter, null, typeof(AssessmentSummary), null, parameters, paramValues);
                    if (entityList.Count > 0)
                    {
                        record = (AssessmentSummary)entityList[0];
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    aep.CloseConnection();
                }
            }
            return record;
        }

        /// <summary>
        /// A vehicle is identified by both assessment and branch. The filter ANDs ASSESSMENT_FK
        /// with BRANCHID, and a miss returns an empty Vehicle rather than null.
        /// </summary>
        public Vehicle GetVehicleByAssessmentId(Guid ASSESSMENT_FK, int BRANCHID)
        {
            Vehicle record = new Vehicle();
            using (AEPersistence aep = new AEPersistence(m_SessionId))
            {
                try
                {
                    aep.OpenConnection();
                    String strFilter = " ASSESSMENT_FK = :ASSESSMENT_FK AND BRANCHID = :BRANCHID";
                    string[] parameters = { "ASSESSMENT_FK", "BRANCHID" };
                    // The key is bound as bytes and the branch as a plain int, in the same order
                    // as the names in the parameter array.
                    object[] paramValues = { ASSESSMENT_FK.ToByteArray(), BRANCHID };

                    EntityList entityList = aep.Search(strFilter, null, typeof(Vehicle), null, parameters, paramValues);
                    if (entityList.Count > 0)
                    {
                        record = (Vehicle)entityList[0];
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    aep.CloseConnection();
                }
            }
            return record;
        }

        /// <summary>Get contact details from Assessment based on assessment ID, branch ID and Contact Type</summary>
        public POC GetContactDeatilByAssessmentId(Guid ASSESSMENT_FK, int BRANCHID,ContactTypeEnum contact)
        {
            // The three conditions are ANDed, so a contact is found only for that exact
            // assessment, branch and contact type. Only the first match is returned, with
            // ContactDetail named in the related-name list. A miss gives an empty POC.
            POC record = new POC();
            using (AEPersistence aep = new AEPersistence(m_SessionId))
            {
                try
                {
                    aep.OpenConnection();
                    String strFilter = " ASSESSMENT_FK = :ASSESSMENT_FK AND BRANCHID = :BRANCHID AND CONTACTTYPE_FK = :CONTACT";
                    string[] parameters = { "ASSESSMENT_FK", "BRANCHID", "CONTACT" };
                    // The enum is bound as its int value to match CONTACTTYPE_FK. A member whose
                    // value is 2, for example, filters on CONTACTTYPE_FK = 2.
                    object[] paramValues = { ASSESSMENT_FK.ToByteArray(), BRANCHID, (int)contact};
                    EntityList entityList = aep.Search(strFilter, null, typeof(POC), new string[] { "ContactDetail" }, parameters, paramValues);
                    if (entityList.Count > 0)
                    {
                        record = (POC)entityList[0];
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    aep.CloseConnection();
                }
            }
            return record;
        }


        /// <summary>
        /// The insurer is the AeeBusRole whose OBID equals the SECURE_COMPANY_FK stored on the
        /// assessment summary, resolved by a subquery inside the filter. The result is null when
        /// either the summary or the business role is missing.
        /// </summary>
        public AeeBusRole GetInsurerByAssessment(Guid ASSESSMENT_FK)
        {
            AeeBusRole insurer = null;
            // No explicit OpenConnection precedes the search. The finally closes only when State
            // reports the connection is not Closed.
            using (AEPersistence msp = new AEPersistence(m_SessionId))
            {
                try
                {
                    string[] parameters = { "p_assessmentId" };
                    object[] paramValues = { ASSESSMENT_FK.ToByteArray() };

                    // This overload has no related-name list. string.Empty fills the order-clause
                    // position.
                    EntityList eList = msp.Search("OBID IN (SELECT SECURE_COMPANY_FK FROM T_ASSESSMENTSUMMARY WHERE Assessment_FK = :p_assessmentId)",
                                                                string.Empty, typeof(AeeBusRole), parameters, paramValues);

                    if (eList.Count > 0)
                    {
                        insurer = eList[0] as AeeBusRole;
                    }
                    else
                    {
                        insurer = null;
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    if (msp != null && msp.State != System.Data.ConnectionState.Closed)
                        msp.CloseConnection();
                }
            }
            return insurer;

        }

        /// <summary>
        /// Same subquery as GetInsurerByAssessment, but returns only the insurer's OBID. Guid.Empty
        /// stands for "no insurer found".
        /// </summary>
        public Guid GetInsurerIDByAssessment(Guid ASSESSMENT_FK)
        {
            AeeBusRole insurer = null;
            Guid insurerID = Guid.Empty;
            using (AEPersistence msp = new AEPersistence(m_SessionId))
            {
                try
                {
                    string[] parameters = { "p_assessmentId" };
                    object[] paramValues = { ASSESSMENT_FK.ToByteArray() };

                    EntityList eList = msp.Search("OBID IN (SELECT SECURE_COMPANY_FK FROM T_ASSESSMENTSUMMARY WHERE Assessment_FK = :p_assessmentId)",
                                                                string.Empty, typeof(AeeBusRole), parameters, paramValues);

                    if (eList.Count > 0)
                    {
                        insurer = eList[0] as AeeBusRole;
                        // insurer cannot be null here: the list is non-empty and holds AeeBusRole
                        // entities of the searched type.
                        insurerID = insurer.OBID;
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    if (msp != null && msp.State != System.Data.ConnectionState.Closed)
                        msp.CloseConnection();
                }
            }
            return insurerID;

        }

        /// <summary>
        /// Same insurer lookup keyed by snapshot. The subquery reads SECURE_COMPANY_FK from
        /// T_SnapshotAssessmentSummary where SNAPSHOTID matches. GetCompanySessionIdBySnapShotId
        /// uses this result as its company id.
        /// </summary>
        public Guid GetInsurerIDBySnapShotId(Guid SnapShotId)
        {
            AeeBusRole insurer = null;
            Guid insurerID = Guid.Empty;
            using (AEPersistence msp = new AEPersistence(m_SessionId))
            {
                try
                {
                    string[] parameters = { "p_SNAPSHOT_FK" };
                    object[] paramValues = { SnapShotId.ToByteArray() };

                    // The subquery uses the SNAPSHOTID column, not the summary OBID that
                    // GetSnapShotIdByAssessmentNumber returns. Callers must pass a SNAPSHOTID
                    // value here.
                    EntityList eList = msp.Search("OBID IN (SELECT SECURE_COMPANY_FK FROM T_SnapshotAssessmentSummary WHERE SNAPSHOTID = :p_SNAPSHOT_FK)",
                                                                string.Empty, typeof(AeeBusRole), parameters, paramValues);

                    if (eList.Count > 0)
                    {
                        insurer = eList[0] as AeeBusRole;
                        insurerID = insurer.OBID;
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    if (msp != null && msp.State != System.Data.ConnectionState.Closed)
                        msp.CloseConnection();
                }
            }
            return insurerID;

        }

        /// <summary>
        /// Chains two steps: GetInsurerIDBySnapShotId gives the snapshot's insurer, and
        /// UserServices.CreateDataServiceSession returns a session for it through its out
        /// parameter. IsAssessmentClosed runs its check under this session.
        /// </summary>
        public Guid GetCompanySessionIdBySnapShotId(Guid snapShotId)
        {
            Guid sessionCompanyID = Guid.Empty;
            LogonData logonData;
            Guid insurerId = GetInsurerIDBySnapShotId(snapShotId);

            // The return code is not examined, so the method returns whatever the call writes to
            // sessionCompanyID. Callers that want the session ended call DeleteActiveSession, as
            // ExistsClaimReference does.
            ReturnCode rc = UserServices.CreateDataServiceSession(insurerId, out sessionCompanyID, out logonData);

            return sessionCompanyID;
        }

        /// <summary>
        /// Resolves a business role to its work provider through the aeebusrole_workprovider link
        /// table. The subquery collects workprovider_fk values for the role, and the first
        /// WorkProvider found is returned, or null.
        /// </summary>
        public WorkProvider GetWorkProviderByCompanyId(Guid companyId)
        {
            using (AEPersistence aep = new AEPersistence(m_SessionId))
            {
                try
                {
                    // The filter is qualified with the entity name WorkProvider, and the
                    // link-table alias brwp is local to the subquery.
                    EntityList eList = aep.Search("WorkProvider.obid in (select workprovider_fk from aeebusrole_workprovider brwp where brwp.aeebusrole_fk=:busroleid)",
                                                  "",
                                                  typeof(WorkProvider), null,
                                                  new string[] { "busroleid" },
                                                  new object[] { companyId.ToByteArray() },
                                                  1
                                                );

                    WorkProvider workProvider = null;
                    if (eList != null && eList.Count > 0)
                    {
                        workProvider = (WorkProvider)eList[0];
                    }
                    return workProvider;

                }
                catch (Exception ex) { throw ex; }
            }

        }

        /// <summary>
        /// Returns company for the given BS ID.
        /// </summary>
        public AeeBusRole GetCompanyByWorkProviderId(Guid workProviderId)
        {
            // Reverse of GetWorkProviderByCompanyId. It takes the AEEBUSROLE rows whose obid
            // appears as AEEBUSROLE_FK next to the given WORKPROVIDER_FK, returning the first one,
            // or null when no link exists.
            using (AEPersistence aep = new AEPersistence(m_SessionId))
            {
                try
                {
                    AeeBusRole company = null;
                    // The verbatim string keeps the SQL text exactly as written. The single
                    // parameter name workProviderOBid matches the placeholder.
                    EntityList entities = aep.Search(
                                                  @" AEEBUSROLE.obid IN (SELECT AWP.AEEBUSROLE_FK FROM AEEBUSROLE_WORKPROVIDER AWP WHERE AWP.WORKPROVIDER_FK = :workProviderOBid)",
                                                  "",
                                                  typeof(AeeBusRole), 
                                                  null,
                                                  new string[] { "workProviderOBid" },
                                                  new object[] { workProviderId.ToByteArray() },
                                                  1);

                    if (entities != null && entities.Count > 0)
                    {
                        company = (AeeBusRole) entities[0];
                    }
                    return company;
                }
                catch (Exception ex) { throw ex; }
            }
        }

        /// <summary>
        /// Returns the assessment types for the given BS ID.
        /// </summary>
        public List<AssessmentTypeEnum> GetAssessmentTypesByWorkProvider(Guid workProviderId)
        {
            // Returns an empty list when the work provider has no active types. The catch swallows
            // any exception and replaces the list with null, so null means the lookup failed and
            // empty means nothing active.
            List<AssessmentTypeEnum> assessmentTypes = new List<AssessmentTypeEnum>();
            using (AEPersistence aep = new AEPersistence(m_SessionId))
            {
                try
                {
                    // ACTIVE = 1 is part of the filter, so inactive assessment types never appear.
                    // The order argument is null, so no ordering is requested.
                    EntityList entities = aep.Search(
                                                  @"WORKPROVIDER_FK = :pWorkProviderID AND ACTIVE = 1",
                                                  null,
                                                  typeof(WorkProviderAssessmentType),
                                                  new string[] { "pWorkProviderID" },
                                                  new object[] { workProviderId.ToByteArray() });

                    if (entities != null && entities.Count > 0)
                    {
                        foreach (Entity entity in entities)
                        {
                            assessmentTypes.Add(((WorkProviderAssessmentType)entity).AssessmentType);
                        }
                    }
                }
                catch { assessmentTypes = null; }
            }
            return assessmentTypes;
        }

        /// <summary>
        /// Returns company options for the given BS ID.
        /// </summary>
        public AeeCompanyOptions GetCompanyOptionsByWorkProviderId(Guid workProviderId)
        {
            // Finds the AeeCompanyOptions whose COMPANY_FK is a company linked to the work
            // provider in AEEBUSROLE_WORKPROVIDER, taking the first one. Null means no link or no
            // options row.
            using (AEPersistence aep = new AEPersistence(m_SessionId))
            {
                try
                {
                    AeeCompanyOptions opts = null;
                    EntityList entities = aep.Search(
                                                  @" AeeCompanyOptions.COMPANY_FK IN (SELECT AWP.AEEBUSROLE_FK FROM AEEBUSROLE_WORKPROVIDER AWP WHERE AWP.WORKPROVIDER_FK = :workProviderOBid)",
                                                  "",
                                                  typeof(AeeCompanyOptions),
                                                  null,
                                                  new string[] { "workProviderOBid" },
                                                  new object[] { workProviderId.ToByteArray() },
                                                  1);
                    if (entities != null && entities.Count > 0)
                    {
                        opts = (AeeCompanyOptions)entities[0];
                    }
                    return opts;
                }
                catch (Exception ex) { throw ex; }
            }
        }

        /// <summary>
        /// Creates a data-service session for the company and returns its id without looking at the
        /// return code. ExistsClaimReference pairs it with DeleteActiveSession.
        /// </summary>
        public Guid GetCompanySessionIdByCompanyId(Guid companyId)
        {
            Guid sessionCompanyID = Guid.Empty;
            LogonData logonData;
            ReturnCode rc = UserServices.CreateDataServiceSession(companyId, out sessionCompanyID, out logonData);
            return sessionCompanyID;
        }

        /// <summary>
        /// Ends a session by id through UserServices. ExistsClaimReference calls it in finally for
        /// the temporary session it creates.
        /// </summary>
        public void DeleteActiveSession(Guid sessionId)
        {
            UserServices.DeleteActiveSession(sessionId);
        }

        /// <summary>
        /// Checks for a claim reference inside the company's own data. A temporary session is
        /// created for the company, DocumentCommands.SearchByClaimReference runs under it, and the
        /// session is deleted in finally. The result is true when at least one match exists.
        /// </summary>
        public bool ExistsClaimReference(Guid companyId, string claimReferenceNumber)
        {
            Guid sessionCompanyId = Guid.Empty;
            bool result = false;
            try
            {
                // The session must exist before AEPersistence is built, because the search runs
                // under that session, not under m_SessionId.
                sessionCompanyId = this.GetCompanySessionIdByCompanyId(companyId);
                using (AEPersistence aep = new AEPersistence(sessionCompanyId))
                {
                    result = DocumentCommands.SearchByClaimReference(aep, claimReferenceNumber).Count > 0;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The session is deleted only when one was obtained. If
                // GetCompanySessionIdByCompanyId throws, sessionCompanyId is still Guid.Empty and
                // there is nothing to end.
                if (!sessionCompanyId.Equals(Guid.Empty))
                    DeleteActiveSession(sessionCompanyId);
            }
            return result;
        }


        /// <summary>
        /// Looks up the business role by LOGIN_NAME, bound as a plain string, and returns the first
        /// match or null.
        /// </summary>
        public AeeBusRole GetUserByLogin(string loginName)
        {
            using (AEPersistence aep = new AEPersistence(m_SessionId))
            {
                try
                {
                    AeeBusRole user = null;
                    EntityList entities = aep.Search(
                                                  @"LOGIN_NAME = :pLoginName",
                                                  null,
                                                  typeof(AeeBusRole),
                                                  new string[] { "pLoginName" },
                                                  new object[] { loginName });

                    if (entities != null && entities.Count > 0)
                    {
                        user = (AeeBusRole)entities[0];
                    }
                    return user;
                }
                catch (Exception ex) { throw ex; }
            }
        }


        public AeeBusRole GetUserByActiveSession(Guid UserSession)
        {
            // Uses a parameterless AEPersistence because the session being resolved is the
            // parameter, not m_SessionId. It loads the AeeActiveSession row with the given OBID,
            // with AeeBusRole named in the related-name list, and returns that role. An unknown
            // session gives null.
            using (AEPersistence aep = new AEPersistence())
            {
                try
                {
                    AeeBusRole user = null;
                    // The result is cast to EntityList<AeeActiveSession> so the AeeBusRole
                    // property can be read directly. The same typed-list cast is used wherever the
                    // code needs typed access to search results.
                    EntityList<AeeActiveSession> entities = (EntityList<AeeActiveSession>)aep.Search(
                                                  @"AeeActiveSession.OBID = :pUserSession",
                                                  null,
                                                  typeof(AeeActiveSession),
                                                  new string[] { "AeeBusRole" },
                                                  new string[] { "pUserSession" },
                                                  new object[] { UserSession.ToByteArray() }
                                                  );

                    if (entities != null && entities.Count > 0)
                    {
                        // AeeBusRole is read from the first session row. Its value depends on the
                        // relation named in the related-name list above.
                        user = entities[0].AeeBusRole;
                    }
                    return user;
                }
                catch (Exception ex) { throw ex; }
            }
        }
     
        /// <summary>
        /// Resolves the event type recorded for a snapshot's assessment. It validates m_SessionId,
        /// chooses the session that can see the snapshot, loads the snapshot summary, and then
        /// queries H_Events joined to EventType by the summary's DocumentId and BranchId. It
        /// returns null when the snapshot or any event row is missing.
        /// </summary>
        public Events GetEventBySnapshotId(Guid SnapShotId)
        {
            AeeBusRole assessor = null;
            Guid ClaimID = Guid.Empty;
            Guid ASSESSMENT_FK = Guid.Empty;
            Guid AsessorId = Guid.Empty;
            string AsessorName = string.Empty;
            ReturnCode rc = 0;
            LogonData logonData;
            Events events = null;

            // This first persistence is used only for the session check. The data queries run
            // later on a separate persistence built from the chosen session.
            using (AEPersistence aepSinWfd = new AEPersistence(m_SessionId))
            {
                //Check if session is valid for company id
                if (!UserServices.IsSessionIdValid(m_SessionId, out assessor, aepSinWfd))
                {
                    // An invalid session stops the call before any snapshot lookup takes place.
                    throw new Exception("Invalid Session");
                }

                // The WFD check runs on a parameterless persistence, independent of the caller's
                // session.
                using (AEPersistence aepWfd = new AEPersistence())
                {
                    //Check if snapshot id is involved in a wfd process
                    PackageWorkFlowNet.DetermineIfSnapshotIdHasWFD(SnapShotId, aepWfd, out ClaimID, out ASSESSMENT_FK);
                    // DetermineIfSnapshotIdHasWFD returns a company id and an assessment id. An
                    // empty assessment id means the snapshot is read under the caller's own
                    // session. Otherwise a data-service session for that company is needed.
                    if (ASSESSMENT_FK == Guid.Empty)
                        AsessorId = m_SessionId;
                    else
                    {
                        // Valid company id but must be in another database so must connect
                        rc = UserServices.CreateDataServiceSession(ClaimID, out AsessorId, out logonData);
                        // Only LogStatus_AlreadyExists with a non-empty session id is accepted.
                        // Any other return code, Successful included, leads to the exception
                        // below.
                        if (rc == ReturnCode.LogStatus_AlreadyExists && AsessorId != Guid.Empty)
                        {
                            AsessorId = AsessorId;
                        }
                        else
                        {
                            throw new Exception("Conection for companyId not established");
                        }
                    }
                }
            }
            // AsessorId holds the session chosen above, and both the summary search and the event
            // query run under it.
            if (AsessorId != Guid.Empty)
            {
                using (AEPersistence aep = new AEPersistence(AsessorId))
                {
                    try
                    {
                        SnapshotAssessmentSummary snapshotAssessmentSummary = new SnapshotAssessmentSummary();
                        // WFStatus is named in the related-name list. Only the first summary with
                        // this SNAPSHOTID is used.
                        EntityList eList = aep.Search(" SNAPSHOTID = :SnapshotId", null, typeof(SnapshotAssessmentSummary), new string[] { "WFStatus" }, new string[] { "SnapshotId" }, new object[] { SnapShotId.ToByteArray() });
                        if (eList.Count > 0)
                        {
                            snapshotAssessmentSummary = (SnapshotAssessmentSummary)eList[0];
                            //Get Event from  snapshot id                       
                            string sqlEvent = "SELECT EVTTYP1.OBID as EVTTYP1_OBID, EVTTYP1.Code as EVTTYP1_Code,"
                              + " EVTTYP1.Description as EVTTYP1_Description, EVTTYP1.EventName as EVTTYP1_EventName, "
                              + " EVTTYP1.EventType_FK as EVTTYP1_EventType_FK, EVTTYP1.System_FK as EVTTYP1_System_FK "
                              + " FROM H_Events LEFT JOIN EventType EVTTYP1 on EVTTYP1.OBID=H_Events.EventType_FK "
                              + "WHERE  ASSESSMENT_FK = :ASSMENT_FK AND BRANCHID = :BRANCHID";
                            // The summary's DocumentId and BranchId key the event rows, so a
                            // snapshot maps to the events of its assessment and branch. LEFT JOIN
                            // keeps events whose EventType_FK has no EventType row. Their EVTTYP1
                            // columns come back as DBNull, and the checks below then leave those
                            // fields unset.
                            DataTable dtEvent = aep.ExecuteQuery(sqlEvent, new string[] { "ASSMENT_FK", "BRANCHID" }, new object[] { snapshotAssessmentSummary.DocumentId.ToByteArray(), snapshotAssessmentSummary.BranchId }, 1);
                            if (dtEvent.Rows.Count > 0)
                            {
                                // A new Events object is built for each row and replaces the
                                // previous one. With several rows, the returned object reflects
                                // the last row read.
                                foreach (DataRow row in dtEvent.Rows)
                                {
                                    events = new Events();
                                    EventType eventType = new EventType();
                                    // The OBID is converted only when the column is neither null
                                    // nor DBNull. A DBNull would fail the byte[] cast.
                                    if (row["EVTTYP1_OBID"] != null && !(row["EVTTYP1_OBID"] is DBNull)) { byte[] byteArray = (byte[])row["EVTTYP1_OBID"]; eventType.OID.OBID = new Guid(byteArray); }
                                    // DBNull.ToString() returns an empty string, so IsNullOrEmpty
                                    // also skips NULL codes and descriptions and leaves the
                                    // EventType defaults in place.
                                    if (row["EVTTYP1_Code"] != null && !string.IsNullOrEmpty(row["EVTTYP1_Code"].ToString())) { eventType.Code = row["EVTTYP1_Code"].ToString(); }
                                    if (row["EVTTYP1_Description"] != null && !string.IsNullOrEmpty(row["EVTTYP1_Description"].ToString())) { eventType.Description = row["EVTTYP1_Description"].ToString(); }
                                    events.EventType = eventType;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
            return events;
        }

        public Claim GetClaimByAssessmentId(Guid assessmentId, int branchId)
        {
            // Claim for an assessment and branch. A miss returns this new empty Claim, never null.
            Claim record = new Claim();
            using (AEPersistence aep = new AEPersistence(m_SessionId))
            {
                try
                {
                    aep.OpenConnection();
                    String strFilter = " ASSESSMENT_FK = :ASSESSMENT_FK AND BRANCHID = :BRANCHID";
                    string[] parameters = { "ASSESSMENT_FK", "BRANCHID" };
                    object[] paramValues = { assessmentId.ToByteArray(), branchId };

                    EntityList entityList = aep.Search(strFilter, null, typeof(Claim), null, parameters, paramValues);
                    if (entityList.Count > 0)
                    {
                        record = (Claim)entityList[0];
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    aep.CloseConnection();
                }
            }
            return record;
        }

        public Contact GetContactInformation(Guid assignedTo)
        {
            Guid userId = Guid.Empty;
            DataTable adminInfoWorkProvider = null;
            Contact contactInformation = new Contact();
            using (AEPersistence aep = new AEPersistence())
            {
                try
                {
                    aep.OpenConnection();
                    // DocumentCommands fills adminInfoWorkProvider for the worker given by
                    // assignedTo, using the connection opened just above. Only its first row is
                    // copied into the Contact.
                    DocumentCommands.GetCurrentWorkerAdminInfo(assignedTo, out userId, out adminInfoWorkProvider, aep);

                    if (adminInfoWorkProvider != null && adminInfoWorkProvider.Rows.Count > 0)
                    {
                        // ToString() on a DBNull column gives "", so NULL values become empty
                        // strings, not null. A column name absent from the table would throw
                        // ArgumentException from the row indexer.
                        contactInformation.EmailAddress = adminInfoWorkProvider.Rows[0]["EMAILADDRESS"].ToString();
                        contactInformation.FirstName = adminInfoWorkProvider.Rows[0]["FIRSTNAME"].ToString();
                        contactInformation.Surname = adminInfoWorkProvider.Rows[0]["SURNAME"].ToString();
                        contactInformation.TelBusiness = adminInfoWorkProvider.Rows[0]["TELBUSINESS"].ToString();
                        contactInformation.TelFax = adminInfoWorkProvider.Rows[0]["TELFAX"].ToString();
                        contactInformation.TelHome = adminInfoWorkProvider.Rows[0]["TELHOME"].ToString();
                        contactInformation.TelMobile = adminInfoWorkProvider.Rows[0]["TELMOBILE"].ToString();
                        contactInformation.TelOther = adminInfoWorkProvider.Rows[0]["TELOTHER"].ToString();
                        contactInformation.Title = adminInfoWorkProvider.Rows[0]["TITLE"].ToString();
                    }
                }
                catch (Exception exc)
                {
                    throw exc;
                }
                finally
                {
                    aep.CloseConnection();
                }
            }

            return contactInformation;
        }

        /// <summary>
        /// Returns a DataTable like: AS_ADMIN_FK | ASSESSMENTNUMBER | DESCRIPTION | REF | USERGROUPS | BS_ADMIN_FK
        /// </summary>
        public ReturnCode GetBsAkaNameFromAssNumber(string assessmentNumber, out DataTable bsInfo)
        {
            // GeneralError comes back only when the query throws. A query with no rows still ends
            // as Successful and leaves bsInfo null, so callers must test bsInfo as well as the
            // code.
            ReturnCode rc = ReturnCode.GeneralError;
            bsInfo = null;

            using (AEPersistence aep = new AEPersistence(m_SessionId))
            {
                try
                {
                    // UNION merges the rows of both views and removes exact duplicates. The
                    // :p_AssessmentNumber placeholder appears twice but is supplied once by name.
                    string sql = "SELECT * FROM V_BSNAMEFORINSURERS WHERE ASSESSMENTNUMBER = :p_AssessmentNumber UNION " +
                       "SELECT * FROM V_BSNAMEFORINSURERSWF WHERE ASSESSMENTNUMBER = :p_AssessmentNumber";
                    DataTable dt = aep.ExecuteQuery(sql, new string[] { "p_AssessmentNumber" }, new object[] { assessmentNumber });
                    if (dt.Rows.Count > 0)
                    {
                        bsInfo = dt;
                    }
                }
                catch (Exception) { return rc; }

                // Reached only when the query did not throw, because the catch returns
                // GeneralError early.
                rc = ReturnCode.Successful;
            }

            return rc;
        }

        /// <summary>
        /// Returns a serialized and compressed object of type WorkProviderAdminInfo containing the details of the user's WorkProvider
        /// </summary>
        public ReturnCode GetWorkProviderAdminInfo(Guid vWorkproviderOBID, out byte[] vData)
        {
            // Builds the work provider's admin info from a chain of lookups, each run only when
            // the previous one found its link. The chain goes WorkProvider_TerminalID, then its
            // TerminalId with Company and MasterTerminalId, then the MasterList_TerminalId with
            // SiteId, then the MasterList_SiteId with Address and Contact. Fields of any stage
            // that finds nothing keep their defaults.
            ReturnCode rc = ReturnCode.GeneralError;
            vData = null;

            try
            {
                using (AEPersistence aep = new AEPersistence(m_SessionId))
                {
                    aep.OpenConnection();
                    WorkProvider_TerminalID wpTerminalId = null;
                    TerminalId masterTerminalId = null;
                    MasterList_TerminalId mlTerminalId = null;
                    MasterList_SiteId mlSiteId = null;
                    WorkProviderAdminInfo objWorkProviderAdminInfo = new WorkProviderAdminInfo();

                    // Only the first WorkProvider_TerminalID row for the work provider is
                    // followed. Any other terminals linked to it are ignored.
                    EntityList entities = aep.Search("WorkProvider_TerminalID.WORKPROVIDER_FK = :OBID",
                                                        "",
                                                        typeof(WorkProvider_TerminalID),
                                                        new string[] { "TerminalId", "WorkProvider" },
                                                        new string[] { "OBID" },
                                                        new object[] { vWorkproviderOBID.ToByteArray() }
                                                    );
                    if (entities != null && entities.Count > 0)
                    {
                        wpTerminalId = entities[0] as WorkProvider_TerminalID;
                        // A missing TerminalId relation ends the chain, and the method still
                        // returns a serialised, mostly empty object.
                        if (wpTerminalId.TerminalId != null)
                        {
                            EntityList entitiesTerminal = aep.Search("TerminalId.OBID = :OBID",
                                                        "",
                                                        typeof(TerminalId),
                                                        new string[] { "Company", "MasterTerminalId" },
                                                        new string[] { "OBID" },
                                                        new object[] { wpTerminalId.TerminalId.OBID.ToByteArray() }
                                                    );

                            if (entitiesTerminal != null && entitiesTerminal.Count > 0)
                            {
                                masterTerminalId = entitiesTerminal[0] as TerminalId;
                                // The master-terminal branch and the company branch further down
                                // are independent. The company fields are filled even when no
                                // master terminal exists.
                                if (masterTerminalId.MasterTerminalId != null)
                                {


                                    EntityList entitiesMasterTerminal = aep.Search("MasterList_TerminalId.OBID = :OBID",
                                                                "",
                                                                typeof(MasterList_TerminalId),
                                                                new string[] { "SiteId" },
                                                                new string[] { "OBID" },
                                                                new object[] { masterTerminalId.MasterTerminalId.OBID.ToByteArray() }
                                                            );

                                    if (entitiesMasterTerminal != null && entitiesMasterTerminal.Count > 0)
                                    {

                                        mlTerminalId = (MasterList_TerminalId)entitiesMasterTerminal[0];
                                        objWorkProviderAdminInfo.DateAdded = mlTerminalId.DateAdded;
                                        objWorkProviderAdminInfo.HexId = mlTerminalId.HexId;
                                        objWorkProviderAdminInfo.TerminalId = mlTerminalId.TerminalId;
                                        // The status enum is stored as its int value in the
                                        // transfer object.
                                        objWorkProviderAdminInfo.TerminalIdStatus = (int)mlTerminalId.TerminalIdStatus;
                                        // The site stage adds address and contact details on top
                                        // of the terminal fields already copied.
                                        if (mlTerminalId.SiteId != null)
                                        {


                                            EntityList siteEntities = aep.Search("MasterList_SiteId.OBID = :OBID",
                                                                    "",
                                                                    typeof(MasterList_SiteId),
                                                                    new string[] { "Address", "Contact" },
                                                                    new string[] { "OBID" },
                                                                    new object[] { mlTerminalId.SiteId.OBID.ToByteArray() }
                                                                 );

                                            if (siteEntities != null && siteEntities.Count > 0)
                                            {
                                                mlSiteId = siteEntities[0] as MasterList_SiteId;
                                                objWorkProviderAdminInfo.AkaName = mlSiteId.AKAName;
                                                objWorkProviderAdminInfo.CompanyName = mlSiteId.CompanyName;
                                                objWorkProviderAdminInfo.DateAdded_1 = mlSiteId.DateAdded;
                                                objWorkProviderAdminInfo.SiteId = mlSiteId.SiteId;

                                                if (mlSiteId.Address != null)
                                                {
                                                    objWorkProviderAdminInfo.AddressLine1 = mlSiteId.Address.AddressLine1;
                                                    objWorkProviderAdminInfo.AddressLine2 = mlSiteId.Address.AddressLine2;
                                                    objWorkProviderAdminInfo.AddressLine3 = mlSiteId.Address.AddressLine3;
                                                    objWorkProviderAdminInfo.AddressLine4 = mlSiteId.Address.AddressLine4;
                                                    objWorkProviderAdminInfo.PostCode = mlSiteId.Address.PostCode;
                                                }
                                                if (mlSiteId.Contact != null)
                                                {
                                                    objWorkProviderAdminInfo.ContactEmailAddress = mlSiteId.Contact.EmailAddress;
                                                    objWorkProviderAdminInfo.ContactFirstName = mlSiteId.Contact.FirstName;
                                                    objWorkProviderAdminInfo.ContactSurName = mlSiteId.Contact.Surname;
                                                    objWorkProviderAdminInfo.ContactTelBusiness = mlSiteId.Contact.TelBusiness;
                                                    objWorkProviderAdminInfo.ContactTelFax = mlSiteId.Contact.TelFax;
                                                    objWorkProviderAdminInfo.ContactTelHome = mlSiteId.Contact.TelHome;
                                                    objWorkProviderAdminInfo.ContactTelMobile = mlSiteId.Contact.TelMobile;
                                                    objWorkProviderAdminInfo.ContactTelOther = mlSiteId.Contact.TelOther;
                                                    objWorkProviderAdminInfo.ContactTitle = mlSiteId.Contact.Title;
                                                }
                                            }
                                        }

                                    }

                                }
                                // This check sits outside the master-terminal branch, so company
                                // description, email, names, login and state are copied whenever
                                // the TerminalId row was loaded.
                                if (masterTerminalId.Company != null)
                                {
                                    objWorkProviderAdminInfo.Description = masterTerminalId.Company.Description;
                                    objWorkProviderAdminInfo.CompanyEmail = masterTerminalId.Company.Email;
                                    objWorkProviderAdminInfo.CompanyFirstName = masterTerminalId.Company.Firstname;
                                    objWorkProviderAdminInfo.CompanyLastName = masterTerminalId.Company.Lastname;
                                    objWorkProviderAdminInfo.Login_Name = masterTerminalId.Company.Login_Name;
                                    if (masterTerminalId.Company.CountryState != null)
                                    {
                                        objWorkProviderAdminInfo.StateCode = masterTerminalId.Company.CountryState.Code;
                                        objWorkProviderAdminInfo.StateName = masterTerminalId.Company.CountryState.Name;
                                    }
                                }
                            }
                        }
                    }
                    // The object is serialised and compressed even when no stage matched.
                    // Exceptions are rethrown rather than turned into GeneralError, so a normal
                    // return always carries Successful.
                    vData = Garvidor.Common.Compression.SerialiseAndCompressObject(objWorkProviderAdminInfo);
                    rc = ReturnCode.Successful;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return rc;
        }

        /// <summary>
        /// Returns a serialized and compressed object of type WorkProviderAdminInfo containing the details of the user's Company (Insurer)
        /// </summary>
        public ReturnCode GetCompanyAdminInfo(Guid vCompanyOBID, out byte[] vData)
        {
            // Fills the same WorkProviderAdminInfo shape for the company behind the current
            // session. The company id comes from m_SessionId through
            // DocumentCommands.GetCompanyIDFromSessionID. The site, address and contact come from
            // GetSiteIdContactDetails, and the company fields come from the first
            // AeeCompanyOptions row with its Company.
            ReturnCode rc = ReturnCode.GeneralError;
            vData = null;

            try
            {

                using (AEPersistence aep = new AEPersistence(m_SessionId))
                {
                    aep.OpenConnection();
                    MasterList_SiteId mlSiteId = null;
                    AeeCompanyOptions companyOptions = null;
                    WorkProviderAdminInfo objWorkProviderAdminInfo = new WorkProviderAdminInfo();

                    // The company is taken from the session. Callers must therefore construct the
                    // class with that company's session for the lookup to find it.
                    Guid CompanyFK = Garvidor.Enterprise.Architectural.DocumentCommands.GetCompanyIDFromSessionID(m_SessionId, aep);
                    // An empty company id skips every lookup. An empty WorkProviderAdminInfo is
                    // still serialised and returned with Successful.
                    if (CompanyFK != Guid.Empty)
                    {
                        mlSiteId = Garvidor.Enterprise.Architectural.DocumentCommands.GetSiteIdContactDetails(CompanyFK, aep);

                        EntityList entAeeCompanyOptions = aep.Search("AEECOMPANYOPTIONS.Company_FK = :Company_FK",
                                                            "",
                                                            typeof(AeeCompanyOptions),
                                                            new string[] { "Company" },
                                                            new string[] { "Company_FK" },
                                                            new object[] { CompanyFK.ToByteArray() }
                                                          );


                        // Only the first options row for the company is kept.
                        if (entAeeCompanyOptions.Count > 0)
                        {
                            AeeCompanyOptions objCompanyOptionse = (AeeCompanyOptions)entAeeCompanyOptions[0];
                            companyOptions = objCompanyOptionse;
                        }

                        if (mlSiteId != null)
                        {
                            objWorkProviderAdminInfo.AkaName = mlSiteId.AKAName;
                            objWorkProviderAdminInfo.CompanyName = mlSiteId.CompanyName;
                            objWorkProviderAdminInfo.DateAdded_1 = mlSiteId.DateAdded;
                            objWorkProviderAdminInfo.SiteId = mlSiteId.SiteId;

                            if (mlSiteId.Address != null)
                            {
                                objWorkProviderAdminInfo.AddressLine1 = mlSiteId.Address.AddressLine1;
                                objWorkProviderAdminInfo.AddressLine2 = mlSiteId.Address.AddressLine2;
                                objWorkProviderAdminInfo.AddressLine3 = mlSiteId.Address.AddressLine3;
                                objWorkProviderAdminInfo.AddressLine4 = mlSiteId.Address.AddressLine4;
                                objWorkProviderAdminInfo.PostCode = mlSiteId.Address.PostCode;
                            }
                            if (mlSiteId.Contact != null)
                            {
                                objWorkProviderAdminInfo.ContactEmailAddress = mlSiteId.Contact.EmailAddress;
                                objWorkProviderAdminInfo.ContactFirstName = mlSiteId.Contact.FirstName;
                                objWorkProviderAdminInfo.ContactSurName = mlSiteId.Contact.Surname;
                                objWorkProviderAdminInfo.ContactTelBusiness = mlSiteId.Contact.TelBusiness;
                                objWorkProviderAdminInfo.ContactTelFax = mlSiteId.Contact.TelFax;
                                objWorkProviderAdminInfo.ContactTelHome = mlSiteId.Contact.TelHome;
                                objWorkProviderAdminInfo.ContactTelMobile = mlSiteId.Contact.TelMobile;
                                objWorkProviderAdminInfo.ContactTelOther = mlSiteId.Contact.TelOther;
                                objWorkProviderAdminInfo.ContactTitle = mlSiteId.Contact.Title;
                            }
                        }
                        // Company is named in the related-name list of the options search, and its
                        // fields are read from that loaded relation.
                        if (companyOptions != null)
                        {
                            objWorkProviderAdminInfo.Description = companyOptions.Company.Description;
                            objWorkProviderAdminInfo.CompanyEmail = companyOptions.Company.Email;
                            objWorkProviderAdminInfo.CompanyFirstName = companyOptions.Company.Firstname;
                            objWorkProviderAdminInfo.CompanyLastName = companyOptions.Company.Lastname;
                            objWorkProviderAdminInfo.Login_Name = companyOptions.Company.Login_Name;
                            if (companyOptions.Company.CountryState != null)
                            {
                                objWorkProviderAdminInfo.StateCode = companyOptions.Company.CountryState.Code;
                                objWorkProviderAdminInfo.StateName = companyOptions.Company.CountryState.Name;
                            }
                        }
                    }
                    // Serialisation happens in every non-throwing path, so vData is set whenever
                    // Successful is returned.
                    vData = Garvidor.Common.Compression.SerialiseAndCompressObject(objWorkProviderAdminInfo);
                    rc = ReturnCode.Successful;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return rc;
        }


        public ReturnCode GetWorkProviderRowDefinitions(Guid vWorkproviderOBID, out byte[] voWokProviderHeader, out byte[] voWokProviderFooter, out byte[] voSupplierHeader, string ReportCode)
        {
            // Produces three compressed blobs for a work provider and report code: headers,
            // supplier headers and footers. Each is loaded with its row definitions, those rows
            // are sorted by ORDEN, and the list is serialised. A blob is still produced when its
            // search finds nothing, and then holds an empty list.
            ReturnCode rc = ReturnCode.GeneralError;
            voWokProviderHeader = null;
            voWokProviderFooter = null;
            voSupplierHeader = null;

            EntityList<WorkProviderHeader> WorkProviderHeaders;
            EntityList<SupplierHeader> SupplierHeaders;
            EntityList<WorkProviderFooter> WorkProviderFooters;

            List<WorkProviderHeader> lstWorkProviderHeader = new List<WorkProviderHeader>();
            List<SupplierHeader> lstSupplierHeader = new List<SupplierHeader>();
            List<WorkProviderFooter> lstWorkProviderFooter = new List<WorkProviderFooter>();

            try
            {
                using (AEPersistence aep = new AEPersistence(m_SessionId))
                {
                    aep.OpenConnection();

                    // All three searches bind the same pair, the work provider key as bytes and
                    // the report code. "REG" is passed in the order-clause position of Search.
                    WorkProviderHeaders = (EntityList<WorkProviderHeader>)aep.Search("WorkProviderHeader.WORKPROVIDER_FK = :OBID AND WorkProviderHeader.ReportCode = :ReportCode",
                                                        "REG",
                                                        typeof(WorkProviderHeader),
                                                        new string[] { "WorkProviderRowDefinition" },
                                                        new string[] { "OBID", "ReportCode" },
                                                        new object[] { vWorkproviderOBID.ToByteArray(), ReportCode }
                                                        );


                    if (WorkProviderHeaders.Count > 0)
                    {
                        foreach (WorkProviderHeader itemHeader in WorkProviderHeaders)
                        {
                            // Sorting acts on each header's own row collection before the header
                            // is added. The serialised headers carry their rows in ORDEN order,
                            // while the headers themselves keep search order.
                            itemHeader.WorkProviderRowDefinition.Sort("ORDEN");
                            lstWorkProviderHeader.Add(itemHeader);
                        }
                    }

                    // Each out parameter is assigned as soon as its blob is ready. If a later
                    // search throws, the header blob has already been written to the caller's
                    // variable before the exception propagates.
                    voWokProviderHeader = Garvidor.Common.Compression.SerialiseAndCompressObject(lstWorkProviderHeader);

                    SupplierHeaders = (EntityList<SupplierHeader>)aep.Search("SupplierHeader.WORKPROVIDER_FK = :OBID AND SupplierHeader.ReportCode = :ReportCode",
                                                       "REG",
                                                       typeof(SupplierHeader),
                                                       new string[] { "SupplierRowDefinition" },
                                                       new string[] { "OBID", "ReportCode" },
                                                       new object[] { vWorkproviderOBID.ToByteArray(), ReportCode }
                                                       );

                    if (SupplierHeaders.Count > 0)
                    {
                        foreach (SupplierHeader itemHeader in SupplierHeaders)
                        {
                            itemHeader.SupplierRowDefinition.Sort("ORDEN");
                            lstSupplierHeader.Add(itemHeader);
                        }
                    }

                    voSupplierHeader = Garvidor.Common.Compression.SerialiseAndCompressObject(lstSupplierHeader);

                    // Footers use WorkProviderFootRowDefenition as both the related name and the
                    // property sorted below. The spelling must match the entity for the relation
                    // to resolve.
                    WorkProviderFooters = (EntityList<WorkProviderFooter>)aep.Search("WorkProviderFooter.WORKPROVIDER_FK = :OBID AND WorkProviderFooter.ReportCode = :ReportCode",
                                                        "REG",
                                                        typeof(WorkProviderFooter),
                                                        new string[] { "WorkProviderFootRowDefenition" },
                                                        new string[] { "OBID", "ReportCode" },
                                                        new object[] { vWorkproviderOBID.ToByteArray(), ReportCode }
                                                        );

                    if (WorkProviderFooters.Count > 0)
                    {
                        foreach (WorkProviderFooter itemHeader in WorkProviderFooters)
                        {
                            itemHeader.WorkProviderFootRowDefenition.Sort("ORDEN");
                            lstWorkProviderFooter.Add(itemHeader);
                        }
                    }

                    voWokProviderFooter = Garvidor.Common.Compression.SerialiseAndCompressObject(lstWorkProviderFooter);

                    // Reached only after all three blobs are written. Any exception is rethrown,
                    // so GeneralError is never returned.
                    rc = ReturnCode.Successful;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return rc;
        }


        /// <summary>
        /// Returns a serialized and compressed object of type PartSupplier_Info containing the details for an especific supplier
        /// </summary>
        public ReturnCode GetPartSupplierInfoForCalmeZa(Guid[] lstSuppliersOBID, out byte[] vData)
        {
            // Runs one search per supplier id and keeps only the first PartSupplier_Info found for
            // each. Ids with no info are skipped, so the output list can be shorter than the input
            // and its positions need not match. For ids A, B, C where only A and C have info, the
            // result holds two entries.
            ReturnCode rc = ReturnCode.GeneralError;
            List<PartSupplier_Info> lstPartSupplier_Infos = new List<PartSupplier_Info>();
            vData = null;

            try
            {
                EntityList<PartSupplier_Info> lstPartSupplier_Info;

                using (AEPersistence aep = new AEPersistence(m_SessionId))
                {
                    aep.OpenConnection();
                    // A null array makes foreach throw NullReferenceException. An empty array
                    // produces a serialised empty list with Successful.
                    foreach (Guid OBID in lstSuppliersOBID)
                    {
                        lstPartSupplier_Info = (EntityList<PartSupplier_Info>)aep.Search("PartSupplier_Info.PARTSUPPLIER_FK = :OBID",
                                                            "",
                                                            typeof(PartSupplier_Info),
                                                            new string[] { "PartSupplier" },
                                                            new string[] { "OBID" },
                                                            new object[] { OBID.ToByteArray() }
                                                            );
                        // Duplicate ids in the input produce duplicate entries, because each id is
                        // searched independently.
                        if (lstPartSupplier_Info.Count > 0)
                            lstPartSupplier_Infos.Add(lstPartSupplier_Info[0]);
                    }
                    vData = Garvidor.Common.Compression.SerialiseAndCompressObject(lstPartSupplier_Infos);
                    rc = ReturnCode.Successful;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return rc;
        }

        public ReturnCode GetCompanyRowDefinitions(Guid vCompanyOBID, out byte[] voWokProviderHeader, out byte[] voWokProviderFooter, out byte[] voSupplierHeader, string ReportCode)
        {
            // Company variant of GetWorkProviderRowDefinitions. Headers are found by AEEBUSROLE_FK
            // instead of WORKPROVIDER_FK, and only the header blob is produced. The footer and
            // supplier out parameters stay null even when Successful is returned.
            ReturnCode rc = ReturnCode.GeneralError;
            voWokProviderHeader = null;
            voWokProviderFooter = null;
            voSupplierHeader = null;

            EntityList<WorkProviderHeader> WorkProviderHeaders;

            List<WorkProviderHeader> lstWorkProviderHeader = new List<WorkProviderHeader>();

            try
            {
                using (AEPersistence aep = new AEPersistence(m_SessionId))
                {
                    aep.OpenConnection();

                    // vCompanyOBID is bound against AEEBUSROLE_FK, so the company id here is a
                    // business-role key.
                    WorkProviderHeaders = (EntityList<WorkProviderHeader>)aep.Search("WorkProviderHeader.AEEBUSROLE_FK = :AEEBUSROLE_FK AND WorkProviderHeader.ReportCode = :ReportCode",
                                                                                     "REG",
                                                                                     typeof(WorkProviderHeader),
                                                                                     new string[] { "WorkProviderRowDefinition" },
                                                                                     new string[] { "AEEBUSROLE_FK", "ReportCode" },
                                                                                     new object[] { vCompanyOBID.ToByteArray(), ReportCode }
                                                        );


                    if (WorkProviderHeaders.Count > 0)
                    {
                        foreach (WorkProviderHeader itemHeader in WorkProviderHeaders)
                        {
                            itemHeader.WorkProviderRowDefinition.Sort("ORDEN");
                            lstWorkProviderHeader.Add(itemHeader);
                        }
                    }

                    // An empty search still yields a serialised empty list, so voWokProviderHeader
                    // is non-null on success.
                    voWokProviderHeader = Garvidor.Common.Compression.SerialiseAndCompressObject(lstWorkProviderHeader);
                    rc = ReturnCode.Successful;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return rc;

        }

        /// <summary>
        /// Verifies if the body shop is operating at remote mode at the moment, that is, the vehicle id.
        /// was assigned to a different work provider than the one passed as a function parameter
        /// </summary>
        public bool IsRemote(Guid documentId, out Guid currentWorkerId)
        {

            // IsRemote is true only when the assessment summary has both SECURE_COMPANY_FK and
            // CURRENTWORKER_FK set and they differ. currentWorkerId carries the worker key
            // whenever both are present.
            bool ret = false;
            currentWorkerId = Guid.Empty;
            Guid companyId, workProviderId;

            using (AEPersistence aep = new AEPersistence())
            {
                try
                {

                    // Runs on a parameterless persistence, so it does not depend on m_SessionId.
                    string sql = @"SELECT SECURE_COMPANY_FK, CURRENTWORKER_FK FROM T_ASSESSMENTSUMMARY WHERE ASSESSMENT_FK = :documentId";

                    string[] parameters = { "documentId" };
                    object[] paramValues = { documentId.ToByteArray() };

                    aep.OpenConnection();
                    DataTable dt = aep.ExecuteQuery(sql, parameters, paramValues);

                    // A missing row, or either key NULL, leaves the method returning false with
                    // currentWorkerId at Guid.Empty.
                    if (dt.Rows.Count > 0
                        && dt.Rows[0]["SECURE_COMPANY_FK"] != null && !(dt.Rows[0]["SECURE_COMPANY_FK"] is DBNull)
                        && dt.Rows[0]["CURRENTWORKER_FK"] != null && !(dt.Rows[0]["CURRENTWORKER_FK"] is DBNull))
                    {

                        companyId = new Guid((byte[])dt.Rows[0]["SECURE_COMPANY_FK"]);
                        workProviderId = new Guid((byte[])dt.Rows[0]["CURRENTWORKER_FK"]);
                        // The worker key is reported even when it equals the company key and the
                        // result stays false.
                        currentWorkerId = workProviderId;
                        // Comparing the string forms gives the same outcome as comparing the
                        // Guids. Identical keys keep ret false, and any difference sets it to
                        // true.
                        if (companyId.ToString() != workProviderId.ToString())
                            ret = true;

                    }

                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    aep.CloseConnection();
                }

                return ret;
            }

        }

        /// <summary>
        /// Gets admin info by Aeebusrole id
        /// </summary>
        public void GetAdminInfoByObid(Guid AeebusroleId, out DataTable dtAdminInfo)
        {
            // Opens a parameterless connection, lets DocumentCommands.GetAdminInfoByObid fill the
            // table, and closes the connection in finally. Whether the table is empty or null on a
            // miss is decided by that call.
            dtAdminInfo = null;

            using (AEPersistence aep = new AEPersistence())
            {
                try
                {

                    aep.OpenConnection();

                    // The opened persistence is passed in, so the command runs on this connection.
                    DocumentCommands.GetAdminInfoByObid(AeebusroleId, out dtAdminInfo, aep);

                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {

                    aep.CloseConnection();
                }

            }
        }

        public void GetAdminInfoByLegalCertificate(string legalCertificate, out DataTable dtAdminInfo)
        {
            // Same wrapper shape as GetAdminInfoByObid, keyed by a legal certificate string
            // instead of a business-role id.
            dtAdminInfo = null;

            using (AEPersistence aep = new AEPersistence())
            {
                try
                {

                    aep.OpenConnection();

                    DocumentCommands.GetAdminInfoByLegalCertificate(legalCertificate, out dtAdminInfo, aep);

                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {

                    aep.CloseConnection();
                }

            }
        }

        /// <summary>
        /// Creates a dictionary (keyValue pair) with the good assessment types based on the body shop logged in.
        /// </summary>
        /// <param name="SessionId">Body shop session Id.</param>
        /// <param name="WorkProviderOBID">Body shop object oid.</param>
        /// <returns>A dictionary with the keyvalue pair(AssessmentType,AssessmentTypeDescription).</returns>
        public Dictionary<AssessmentTypeEnum, string> InitializeAssessmentTypeByCompany(Guid SessionId, Guid WorkProviderOBID)
        {
            // Uses the SessionId argument, not m_SessionId. Only active types are read, requested
            // in NUMORDER ascending order, and each type is mapped to its description.
            Dictionary<AssessmentTypeEnum, string> dicAssessmentType = new Dictionary<AssessmentTypeEnum, string>();

            using (AEPersistence aep = new AEPersistence(SessionId))
            {
                // Here ACTIVE is bound as a parameter with value 1, where
                // GetAssessmentTypesByWorkProvider writes the literal in the filter. The two
                // methods select the same rows.
                EntityList eListBase = aep.Search("WORKPROVIDER_FK = :wpOBID AND ACTIVE  = :active",
                                               "NUMORDER ASC",
                                               typeof(WorkProviderAssessmentType),
                                               null,
                                               new string[] { "wpOBID", "active" },
                                               new object[] { WorkProviderOBID.ToByteArray(), 1 });

                foreach (WorkProviderAssessmentType asmntType in eListBase)
                {
                    // Dictionary.Add throws ArgumentException if two active rows share an
                    // AssessmentType, so each type may appear only once per work provider.
                    dicAssessmentType.Add(asmntType.AssessmentType, asmntType.Description);
                }
            }

            return dicAssessmentType;

        }

        public WorkProviderOptions GetWorkProviderOptions(int workProviderCode)
        {
            // Maps a numeric work provider code to its options through a subquery on
            // workprovider.code, returning the first match or null.
            using (AEPersistence aep = new AEPersistence())
            {
                // OpenConnection runs before the try, so the finally close applies only once
                // opening has succeeded.
                aep.OpenConnection();

                try
                {
                    EntityList<WorkProviderOptions> entities = (EntityList<WorkProviderOptions>)aep.Search("WorkProvider_FK in (select distinct wp.obid from workprovider wp where wp.code = :code)",
                                                                                                                   null,
                                                                                                                   typeof(WorkProviderOptions),
                                                                                                                   new string[] { "code" },
                                                                                                                   new object[] { workProviderCode });


                    // The early return passes through finally, which closes the connection before
                    // the caller gets the entity.
                    if (entities.Count > 0)
                    {
                        return entities[0];
                    }
                }
                finally
                {
                    aep.CloseConnection();
                }
            }

            return null;
        }

        public EntityList<ValidBlockCode> GetIdBlockCodeDescription(Guid sessionId, int blockCode)
        {
            // Uses the session given as an argument and returns the typed list as the search
            // produced it, possibly empty.
            using (AEPersistence aep = new AEPersistence(sessionId))
            {
                return (EntityList<ValidBlockCode>)aep.Search("BLOCKCODE = :BlockCode",
                                                            "",
                                                            typeof(ValidBlockCode),
                                                            new string[] { "BlockCode" },
                                                            new object[] { blockCode });
            }
        }

        /// <summary>
        /// Gets the company with the given company code
        /// </summary>
        public Company GetCompanyForCode(string companyCode)
        {
            // Loads every Company through GetEntityList and then searches the list in memory for a
            // Company_Key equal to the code. The cost grows with the total number of companies,
            // and a miss returns null.
            Company foundCompany = null;
            EntityList companies = GetEntityList(typeof(Company));

            if (companies != null && companies.Count > 0)
            {
                // The first entity whose Company_Key matches is returned. FindEntity decides how
                // matching is done.
                foundCompany = (Company)companies.FindEntity("Company_Key", companyCode);
            }

            return foundCompany;

        }


        public EntityList GetEntityList(Type documentEntityType)
        {
            // Only subclasses of DocumentEntity pass. DocumentEntity itself fails IsSubclassOf and
            // throws too, and a null Type throws NullReferenceException.
            if (!(documentEntityType.IsSubclassOf(typeof(DocumentEntity))))
                throw new InvalidOperationException("documentEntityType parameter must be a subclass of DocumentEntity type");

            using (AEPersistence aep = new AEPersistence())
            {
                // No filter, order or parameters are given, so every row of the type is requested
                // on a parameterless persistence.
                return aep.Search(null, null, documentEntityType, null, null, 0);
            }
        }

        /// <summary>
        /// Gets vehicle condition list from Local Cache
        /// </summary>
        public List<LocalCache_Lkp> GetVehicleConditionList(OracleConnection connection)
        {
            // Shortcut for GetLocalCacheList with the VehicleCondition lookup type and no order
            // clause.
            return GetLocalCacheList(connection, LocalCache_LkpTypeEnum.VehicleCondition, null);
        }

        /// <summary>
        /// Retrieves all Lkp type definitions of the given type. In case of external lookup types like Vehicle Body Style, Basic Color 
        /// or Assessment Type, all records are returned regardless to company and work provider so they should not be used in this type of
        /// lookup.
        /// </summary>
        public List<LocalCache_Lkp> GetLocalCacheList(OracleConnection connection, LocalCache_LkpTypeEnum type, string orderBy)
        {
            // Returns an empty list when no lookup row of the type exists. Exceptions propagate
            // after finally closes the connection.
            List<LocalCache_Lkp> ret = new List<LocalCache_Lkp>();

            using (AEPersistence aep = new AEPersistence())
            {
                // Only the connection string is taken from the given OracleConnection. The new
                // persistence opens its own connection with it, and the passed connection is
                // neither opened nor closed here.
                aep.ConnectionString = connection.ConnectionString;
                aep.OpenConnection();

                try
                {
                    // The lookup type is bound as its int value against LookupType_FK. orderBy is
                    // passed through, with null meaning no order clause.
                    EntityList<LocalCache_Lkp> entities = (EntityList<LocalCache_Lkp>)aep.Search("LookupType_FK = :lookupType",
                                                                                                   orderBy,
                                                                                                   typeof(LocalCache_Lkp),
                                                                                                   new string[] { "lookupType" },
                                                                                                   new object[] { (int)type });

                    // The entities are copied into a plain List<LocalCache_Lkp>, so the caller
                    // does not receive the persistence list type.
                    foreach (LocalCache_Lkp entity in entities)
                    {
                        ret.Add(entity);
                    }
                }
                finally
                {
                    aep.CloseConnection();
                }
                return ret;
            }
        }

        public Guid GetSnapShotIdByClaimNumber(string CLAIMREFERENCENUMBER)
        {
            // Finds a snapshot id by claim reference in T_SNAPSHOTASSESSMENTSUMMARY on a
            // parameterless persistence. No match gives Guid.Empty.
            Guid snapshotId = new Guid();
            using (AEPersistence aep = new AEPersistence())
            {
                try
                {
                    aep.OpenConnection();

                    StringBuilder sb = new StringBuilder();
                    sb.Append("SELECT ASMT.SNAPSHOTID FROM T_SNAPSHOTASSESSMENTSUMMARY ASMT WHERE ASMT.CLAIMREFERENCENUMBER = :CLAIMREFERENCENUMBER");
                    string[] parameters = { "CLAIMREFERENCENUMBER" };
                    object[] paramValues = { CLAIMREFERENCENUMBER };

                    DataTable dt = aep.ExecuteQuery(sb.ToString(), parameters, paramValues);

                    // Several snapshots may share a claim reference. Only the first row returned
                    // by the query is used.
                    if (dt.Rows.Count > 0)
                    {
                        DataRow row = dt.Rows[0];
                        byte[] ASSESSMENT_FK_BYTE = (byte[])row["SNAPSHOTID"];
                        snapshotId = new Guid(ASSESSMENT_FK_BYTE);
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    aep.CloseConnection();
                }
            }

            return snapshotId;
        }
        public Guid GetSnapShotIdByClaimNumber(string CLAIMREFERENCENUMBER, string country)
        {
            // Same query as the single-argument overload, but run against the database named by
            // the country's connection string.
            Guid snapshotId = new Guid();
            // An unknown name makes ConnectionStrings return null, so reading .ConnectionString
            // throws NullReferenceException before any database work.
            string strConnectionString = ConfigurationManager.ConnectionStrings[country].ConnectionString;
            using (AEPersistence aep = new AEPersistence())
            {
                try
                {
                    // The connection string must be set before OpenConnection, or the query would
                    // run against the default database.
                    aep.ConnectionString = strConnectionString;
                    aep.OpenConnection();

                    string sb = "SELECT ASMT.SNAPSHOTID FROM T_SNAPSHOTASSESSMENTSUMMARY ASMT WHERE ASMT.CLAIMREFERENCENUMBER = :CLAIMREFERENCENUMBER";
                    string[] parameters = { "CLAIMREFERENCENUMBER" };
                    object[] paramValues = { CLAIMREFERENCENUMBER };

                    DataTable dt = aep.ExecuteQuery(sb.ToString(), parameters, paramValues);

                    if (dt.Rows.Count > 0)
                    {
                        DataRow row = dt.Rows[0];
                        byte[] ASSESSMENT_FK_BYTE = (byte[])row["SNAPSHOTID"];
                        snapshotId = new Guid(ASSESSMENT_FK_BYTE);
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    aep.CloseConnection();
                }
            }

            return snapshotId;
        }

        public Guid GetSessionIdBySnapShotId(Guid SnapShotId)
        {
            // Returns m_SessionId when the snapshot is not part of a WFD assessment. Otherwise it
            // returns a data-service session for the company that DetermineIfSnapshotIdHasWFD
            // reports.
            Guid sessionId = Guid.Empty;
            Guid CompanyId = Guid.Empty;
            Guid sessionCompanyId = Guid.Empty;
            Guid assesmentGuid = Guid.Empty;
            string sLogin = string.Empty;
            ReturnCode ret = 0;
            LogonData logonData;
            using (AEPersistence auxAep = new AEPersistence())
            {
                // The check runs on an auxiliary persistence that is never pointed at a specific
                // connection string, unlike the country overload below.
                PackageWorkFlowNet.DetermineIfSnapshotIdHasWFD(SnapShotId, auxAep, out CompanyId, out assesmentGuid);
                if (assesmentGuid == Guid.Empty)
                    sessionId = m_SessionId;
                else
                {
                    ret = UserServices.CreateDataServiceSession(CompanyId, out sessionCompanyId, out logonData);
                    // As in GetEventBySnapshotId, only LogStatus_AlreadyExists with a non-empty
                    // session id counts as success. Any other result throws.
                    if (ret == ReturnCode.LogStatus_AlreadyExists && sessionCompanyId != Guid.Empty)
                        sessionId = sessionCompanyId;
                    else
                        throw new Exception("Conection for companyId not established");
                }
            }
            return sessionId;
        }

        public Guid GetSessionIdBySnapShotId(Guid SnapShotId, string country)
        {
            // Country variant of GetSessionIdBySnapShotId. It differs only in which database the
            // WFD check reads.
            Guid sessionId = Guid.Empty;
            Guid CompanyId = Guid.Empty;
            Guid sessionCompanyId = Guid.Empty;
            Guid assesmentGuid = Guid.Empty;
            string sLogin = string.Empty;
            ReturnCode ret = 0;
            LogonData logonData;
            string strConnectionString = ConfigurationManager.ConnectionStrings[country].ConnectionString;
            using (AEPersistence auxAep = new AEPersistence())
            {
                // The auxiliary persistence gets the country's connection string and is opened
                // explicitly before the WFD check.
                auxAep.ConnectionString = strConnectionString;
                auxAep.OpenConnection();
                PackageWorkFlowNet.DetermineIfSnapshotIdHasWFD(SnapShotId, auxAep, out CompanyId, out assesmentGuid);
                if (assesmentGuid == Guid.Empty)
                    sessionId = m_SessionId;
                else
                {
                    ret = UserServices.CreateDataServiceSession(CompanyId, out sessionCompanyId, out logonData);
                    if (ret == ReturnCode.LogStatus_AlreadyExists && sessionCompanyId != Guid.Empty)
                        sessionId = sessionCompanyId;
                    else
                        throw new Exception("Conection for companyId not established");
                }
            }
            return sessionId;
        }

        public DateTime AdjustAuthorizationDate(DateTime authorizationdate)
        {
            // Finds the GeneralConfigurations row whose begindate..enddate range contains the
            // given day, and moves the date back by CURRENTVALUE hours. Without such a row the
            // date is returned unchanged. With CURRENTVALUE 3, 14:00 becomes 11:00, and with -2 it
            // becomes 16:00.
            using (AEPersistence aep = new AEPersistence(m_SessionId))
            {
                // The date is written as day/month/year text and read back by TO_DATE with the
                // matching dd/mm/yyyy mask. The time of day is dropped, so only the calendar day
                // is compared, and BETWEEN includes both bounds.
                string filter = String.Format("TO_DATE('{0}','dd/mm/yyyy') between begindate and enddate", authorizationdate.ToString("dd/MM/yyyy"));
                EntityList<GeneralConfigurations> lstGeneralConfigurations = (EntityList<GeneralConfigurations>)aep.Search(filter, string.Empty, typeof(GeneralConfigurations), null, null, 0);
                if (lstGeneralConfigurations.Count > 0)
                {
                    double _currentvalue = Convert.ToDouble(lstGeneralConfigurations[0].CURRENTVALUE);
                    // Negating the value turns AddHours into a subtraction, so a positive
                    // configured value moves the time earlier.
                    _currentvalue = _currentvalue * -1;
                    return authorizationdate.AddHours(_currentvalue);
                }
                else
                {
                    return authorizationdate;
                }
            }
        }

        public bool IsAssessmentClosed(Guid inSnapshotId)
        {

            bool isAssessmentClosed = false;
            // Runs the closed-assessment check inside the company's data. A session for the
            // snapshot's insurer is created through GetCompanySessionIdBySnapShotId, and
            // DocumentCommands.IsAssessmentClosed runs under it.
            Guid sessionCompanyID = this.GetCompanySessionIdBySnapShotId(inSnapshotId);
            using (AEPersistence aep = new AEPersistence(sessionCompanyID))
            {
                isAssessmentClosed = DocumentCommands.IsAssessmentClosed(inSnapshotId, aep);
            }
            return isAssessmentClosed;
        }
        public Guid GetAssessmentIdFromAssessmentSnapshot(Guid snapshotId)
        {
            // Reads DOCUMENTID from T_ASSESSMENTSNAPSHOT where VID equals the snapshot id, on a
            // parameterless persistence. No match gives Guid.Empty.
            Guid ASSESSMENT_FK = new Guid();

            using (AEPersistence aep = new AEPersistence())
            {
                try
                {
                    aep.OpenConnection();

                    // This query reads T_ASSESSMENTSNAPSHOT by VID, whereas
                    // GetAssessmentNumberBySnapShotId reads T_SNAPSHOTASSESSMENTSUMMARY by
                    // SNAPSHOTID.
                    string sql = "SELECT DOCUMENTID FROM T_ASSESSMENTSNAPSHOT WHERE VID = :snapshotId";
                    DataTable dt = aep.ExecuteQuery(sql, new string[] { "snapshotId" }, new object[] { snapshotId.ToByteArray() });

                    if (dt.Rows.Count > 0)
                    {
                        byte[] ASSESSMENT_FK_BYTE = (byte[])dt.Rows[0]["DOCUMENTID"];
                        ASSESSMENT_FK = new Guid(ASSESSMENT_FK_BYTE);
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    aep.CloseConnection();
                }
            }

            return ASSESSMENT_FK;
        }

        public Guid GetCompanyFromAssessmentSnapshot(Guid snapshotId)
        {
            // Same table and key as GetAssessmentIdFromAssessmentSnapshot, but returns the
            // SECURE_COMPANY_FK column. The local named ASSESSMENT_FK holds that company key.
            Guid ASSESSMENT_FK = new Guid();

            using (AEPersistence aep = new AEPersistence())
            {
                try
                {
                    aep.OpenConnection();

                    // A NULL SECURE_COMPANY_FK on a found row arrives as DBNull and fails the
                    // byte[] cast below.
                    string sql = "SELECT SECURE_COMPANY_FK FROM T_ASSESSMENTSNAPSHOT WHERE VID = :snapshotId";
                    DataTable dt = aep.ExecuteQuery(sql, new string[] { "snapshotId" }, new object[] { snapshotId.ToByteArray() });

                    if (dt.Rows.Count > 0)
                    {
                        byte[] ASSESSMENT_FK_BYTE = (byte[])dt.Rows[0]["SECURE_COMPANY_FK"];
                        ASSESSMENT_FK = new Guid(ASSESSMENT_FK_BYTE);
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    aep.CloseConnection();
                }
            }

            return ASSESSMENT_FK;
        }

        public bool isNonCustomerBs(Guid bodyShopId)
        {
            // A body shop counts as non-customer when no INSURERREPAIRER row lists it as
            // REPAIRER_FK.
            bool isNonCustomer = false;
            // COUNT(*) always returns exactly one row, and NVL leaves it unchanged because COUNT
            // is never NULL. A count of 0 gives true, and a count of 2 gives false.
            string sql = "SELECT NVL(COUNT(*),0) REPAIRER FROM INSURERREPAIRER WHERE REPAIRER_FK = :companyId";
            using (AEPersistence aep = new AEPersistence())
            {
                DataTable dt = aep.ExecuteQuery(sql, new string[] { "companyId" }, new object[] { bodyShopId.ToByteArray() });
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        // The count is converted with Convert.ToInt32 because the numeric column
                        // need not arrive as an Int32.
                        isNonCustomer = Convert.ToInt32(dt.Rows[0]["REPAIRER"]) == 0;
                    }
                }
            }
            return isNonCustomer;
        }

        /// <summary>
        /// Return if body shop is non-customer or not
        /// </summary>
        /// <param name="snapshotId">The snapshotId of assessment</param>
        /// <param name="bodyShopId">The body shop company id</param>
        /// <returns>A bool value</returns>
        public bool isNonCustomerBs(Guid snapshotId, Guid bodyShopId)
        {
            // Narrows the non-customer check to the insurer that owns the given snapshot.
            bool isNonCustomer = false;

            // The join keeps INSURERREPAIRER rows whose INSURER_FK is the snapshot's
            // SECURE_COMPANY_FK and whose REPAIRER_FK is the body shop. A count of 0 returns true
            // even when the shop is linked to other insurers, and an unknown snapshot also counts
            // 0 and returns true.
            string sql = @"SELECT NVL(COUNT(*),0) REPAIRER
                           FROM T_ASSESSMENTSNAPSHOT SNA 
                           INNER JOIN INSURERREPAIRER INR ON SNA.SECURE_COMPANY_FK = INR.INSURER_FK 
                           WHERE SNA.VID = :snapshotId AND INR.REPAIRER_FK = :repairerId";

            using (AEPersistence aep = new AEPersistence())
            {
                DataTable dt = aep.ExecuteQuery(sql, new string[] { "snapshotId", "repairerId" }, new object[] { snapshotId.ToByteArray(), bodyShopId.ToByteArray() });
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        // A count of 0 makes isNonCustomer true, and any positive count leaves it
                        // false.
                        isNonCustomer = Convert.ToInt32(dt.Rows[0]["REPAIRER"]) == 0;
                    }
                }
            }
            return isNonCustomer;
        }

        public Guid GetSnapShotIdByAssessmentId(Guid ASSESSMENT_FK)
        {
            // Returns the SNAPSHOTID column from T_SNAPSHOTASSESSMENTSUMMARY for an assessment,
            // using raw SQL under m_SessionId. GetSnapShotIdByAssessmentNumber returns the
            // summary's OBID instead.
            Guid snapshotId = new Guid();
            using (AEPersistence aep = new AEPersistence(m_SessionId))
            {
                try
                {
                    aep.OpenConnection();

                    // If several summaries share the DOCUMENTID, only the first row returned is
                    // used. No row gives Guid.Empty.
                    string sql = "SELECT SNAPSHOTID FROM T_SNAPSHOTASSESSMENTSUMMARY WHERE DOCUMENTID = :assessmentid";
                    DataTable dt = aep.ExecuteQuery(sql, new string[] { "assessmentid" }, new object[] { ASSESSMENT_FK.ToByteArray() });

                    if (dt.Rows.Count > 0)
                    {
                        byte[] ASSESSMENT_FK_BYTE = (byte[])dt.Rows[0]["SNAPSHOTID"];
                        snapshotId = new Guid(ASSESSMENT_FK_BYTE);
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    aep.CloseConnection();
                }
            }

            return snapshotId;
        }

        /// <summary>
        /// Authorisation extensions related enums
        /// </summary>
        internal enum AuthorisedAssessmentType
        {
            /// <summary>
            /// The members take the default underlying values First = 0 and Last = 1, since no
            /// explicit values are given. The nested internal enum is reachable only within the
            /// same assembly.
            /// </summary>
            First,
            Last
        }
    }
}
