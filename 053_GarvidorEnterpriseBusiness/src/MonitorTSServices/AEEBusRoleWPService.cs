/*
 * Manages AEEBusRole_Workbook rows for one session through AEPersistence. Each row holds
 * references to a business role, dashboard, domain, site, user ticket and workbook. Every method
 * builds its own AEPersistence from the stored session id and disposes it when the call ends, so
 * calls share no connection state and can run in any order. Single-row writes set the entity's
 * state and then call SaveEntity, bulk deletes run raw SQL keyed on one foreign key column, and
 * reads call Search with named parameters bound to Guid byte arrays. Any exception is rethrown to
 * the caller.
 */
using System;
using System.Collections.Generic;

using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Configuration.DataAccess;
using Garvidor.Common.BusinessBase;



namespace Garvidor.Enterprise.Business.MonitorTSServices
{
    public class AEEBusRoleWPService
    {
        /// <summary>
        /// Set once by the constructor and passed to each AEPersistence created here. A Guid.Empty
        /// argument is stored as given, with no check.
        /// </summary>
        private Guid m_SessionId = Guid.Empty;

        public AEEBusRoleWPService(Guid SessionId)
        {
            m_SessionId = SessionId;
        }

        /// <summary>
        /// Saves the entity with whatever state it already carries, so that state decides what
        /// SaveEntity writes. It returns 1 whenever no exception is raised, so failure shows up
        /// only as an exception.
        /// </summary>
        public int Register(AEEBusRole_Workbook wbRequest)
        {
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    ConnMng.SaveEntity(wbRequest);
                }
                catch (Exception ex)
                {
                    throw ex;
                }                
            }

            return 1;
        }

        /// <summary>
        /// Order matters here: the entity is marked deleted first, so the SaveEntity that follows
        /// sees the deleted mark rather than the entity's current values.
        /// </summary>
        public int Delete(AEEBusRole_Workbook wbRequest)
        {
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    wbRequest.Delete();
                    ConnMng.SaveEntity(wbRequest);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            return 1;
        }

        /// <summary>
        /// Removes every link row whose TS_DOMAIN_FK matches the request's domain, whatever role,
        /// site or workbook those rows hold. Only wbRequest.TS_Domain is read, so if it is null a
        /// NullReferenceException is thrown before any SQL runs.
        /// </summary>
        public int DeleteByDomain(AEEBusRole_Workbook wbRequest)
        {
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    string sql = " DELETE FROM AEEBUSROLE_WORKBOOK WHERE AEEBUSROLE_WORKBOOK.TS_DOMAIN_FK = :DOMAIN";
                    // Guid.ToByteArray gives the 16-byte form with its first three fields
                    // little-endian, so the key column must store ids in that same layout to
                    // match. The value binds to :DOMAIN through the parameter name DOMAIN.
                    ConnMng.ExecuteQuery(sql, new string[] { "DOMAIN" }, new object[] { wbRequest.TS_Domain.OBID.ToByteArray() } );
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            return 1;
        }

        /// <summary>
        /// Same bulk delete as DeleteByDomain, but keyed on TS_SITE_FK, and it reads only
        /// wbRequest.TS_Site.
        /// </summary>
        public int DeleteBySite(AEEBusRole_Workbook wbRequest)
        {
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    string sql = " DELETE FROM AEEBUSROLE_WORKBOOK WHERE AEEBUSROLE_WORKBOOK.TS_SITE_FK = :SITE";
                    ConnMng.ExecuteQuery(sql, new string[] { "SITE" }, new object[] { wbRequest.TS_Site.OBID.ToByteArray() });
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            return 1;
        }

        /// <summary>
        /// Bulk delete keyed on TS_WORKBOOK_FK. Only wbRequest.TS_Workbook is read, and the other
        /// references may be null.
        /// </summary>
        public int DeleteByWorkBook(AEEBusRole_Workbook wbRequest)
        {
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    string sql = " DELETE FROM AEEBUSROLE_WORKBOOK WHERE AEEBUSROLE_WORKBOOK.TS_WORKBOOK_FK = :WORKBOOK";
                    ConnMng.ExecuteQuery(sql, new string[] { "WORKBOOK" }, new object[] { wbRequest.TS_Workbook.OBID.ToByteArray() });
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            return 1;
        }

        /// <summary>
        /// Bulk delete keyed on TS_DASHBOARD_FK, using the id from wbRequest.TS_Dashboard.
        /// TSDashboardServices.Delete runs the same statement with the dashboard's own OBID.
        /// </summary>
        public int DeleteByDashBoard(AEEBusRole_Workbook wbRequest)
        {
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    string sql = " DELETE FROM AEEBUSROLE_WORKBOOK WHERE AEEBUSROLE_WORKBOOK.TS_DASHBOARD_FK = :DASHBOARD";
                    ConnMng.ExecuteQuery(sql, new string[] { "DASHBOARD" }, new object[] { wbRequest.TS_Dashboard.OBID.ToByteArray() });
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            return 1;
        }

        /// <summary>
        /// Forces the entity into the Dirty state before saving, so SaveEntity acts on that state
        /// rather than on whatever tracking state the caller's object carries.
        /// </summary>
        public int Update(AEEBusRole_Workbook wbRequest)
        {
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    wbRequest.PersistenceHelper.RestoreState(Entity.EntityState.Dirty, true);
                    ConnMng.SaveEntity(wbRequest);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            return 1;
        }

        /// <summary>
        /// Returns every link row whose AEEBUSROLE_FK equals the given id. When nothing matches it
        /// returns an empty list, never null.
        /// </summary>
        public List<AEEBusRole_Workbook> GetListByUSer(Guid OBIDUser)
        {
            List<AEEBusRole_Workbook> List = new List<AEEBusRole_Workbook>();
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    String ssql = " AEEBUSROLE_FK = :UserOBID ";
                    // Unlike the other searches in these services, this call passes an extra array
                    // of the five reference property names ahead of the parameter names.
                    EntityList entityList = ConnMng.Search(ssql, "", typeof(AEEBusRole_Workbook)
                                                            , new string[]{ "TS_Dashboard", "TS_Domain", "TS_Site", "TS_Workbook", "TS_UserTicket"}
                                                            , new string[]{ "UserOBID" }
                                                            , new object[] { OBIDUser.ToByteArray() });

                    foreach (AEEBusRole_Workbook oItemEntity in entityList)
                    {
                        List.Add(oItemEntity);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            return List;
        }

        /// <summary>
        /// Returns the first entity whose OBID matches. On a miss it returns a new, unsaved
        /// AEEBusRole_Workbook rather than null, so callers cannot detect a miss with a null test.
        /// </summary>
        public AEEBusRole_Workbook GetITEM(Guid OBID)
        {
            AEEBusRole_Workbook wb = new AEEBusRole_Workbook();
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    String sql = " OBID = :OBID ";
                    EntityList entityList = ConnMng.Search(sql, "", typeof(AEEBusRole_Workbook)
                                                            , new string[] { "OBID" }
                                                            , new object[] { OBID.ToByteArray() });

                    // Keeps only the first result, because the loop breaks after one item.
                    foreach (AEEBusRole_Workbook oItemEntity in entityList)
                    {
                        wb = oItemEntity;
                        break;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            return wb;
        }

        /// <summary>
        /// True only when a stored row matches all six foreign keys at once. For example, a row
        /// with the same role and workbook but a different site gives false. All six references on
        /// wbRequest must be non-null, or building the parameter array throws.
        /// </summary>
        public bool ExistITEM(AEEBusRole_Workbook wbRequest)
        {
            AEEBusRole_Workbook wb = new AEEBusRole_Workbook();
            bool bResult = false;

            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    String sql = " AEEBUSROLE_FK = :AEEBUSROLE AND TS_DASHBOARD_FK = :DASHBOARD " +
                                 " AND TS_DOMAIN_FK = :DOMAIN AND TS_SITE_FK = :SITE " +
                                 " AND TS_USERTICKET_FK = :USERTICKET AND TS_WORKBOOK_FK = :WORKBOOK";

                    EntityList entityList = ConnMng.Search(sql, "", typeof(AEEBusRole_Workbook)
                                                            , new string[]{ "AEEBUSROLE", "DASHBOARD", "DOMAIN", "SITE", "USERTICKET", "WORKBOOK" }
                                                            , new object[] { wbRequest.AeeBusRole.OBID.ToByteArray(), wbRequest.TS_Dashboard.OBID.ToByteArray()
                                                                , wbRequest.TS_Domain.OBID.ToByteArray(), wbRequest.TS_Site.OBID.ToByteArray()
                                                                , wbRequest.TS_UserTicket.OBID.ToByteArray(), wbRequest.TS_Workbook.OBID.ToByteArray() });

                    // The loop only checks whether there is a first element and stops at the first
                    // match.
                    foreach (AEEBusRole_Workbook oItemEntity in entityList)
                    {
                        bResult = true;
                        break;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            return bResult;
        }
    }
}
