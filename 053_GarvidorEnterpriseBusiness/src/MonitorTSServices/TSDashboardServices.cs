/*
 * Saves, deletes and reads TS_Dashboard entities for one session through AEPersistence, opening
 * and disposing a fresh persistence object in each method. Deleting a single dashboard first
 * clears the AEEBUSROLE_WORKBOOK rows that reference it, then removes the dashboard itself.
 * Deleting by workbook removes dashboards in bulk with one SQL statement. Lookups bind Guid keys
 * as byte arrays to named parameters, and GetITEM returns an empty new dashboard instead of null
 * on a miss.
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
    public class TSDashboardServices
    {
        /// <summary>
        /// Set only by the constructor and handed to each AEPersistence created here.
        /// </summary>
        private Guid m_SessionId = Guid.Empty;

        public TSDashboardServices(Guid SessionId)
        {
            m_SessionId = SessionId;
        }

        /// <summary>
        /// Saves the dashboard with whatever state it already carries. It returns 1 unless an
        /// exception is raised.
        /// </summary>
        public int Register(TS_Dashboard wbRequest)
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
        /// Runs in a fixed order: link rows whose TS_DASHBOARD_FK equals this dashboard's OBID are
        /// deleted first, then the dashboard is marked deleted and saved. This leaves no
        /// AEEBUSROLE_WORKBOOK row pointing at the removed dashboard. Both steps use the same
        /// ConnMng.
        /// </summary>
        public int Delete(TS_Dashboard wbRequest)
        {
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    string sql = " DELETE FROM AEEBUSROLE_WORKBOOK WHERE AEEBUSROLE_WORKBOOK.TS_DASHBOARD_FK = :DASHBOARD";
                    ConnMng.ExecuteQuery(sql, new string[] { "DASHBOARD" }, new object[] { wbRequest.OBID.ToByteArray() });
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
        /// Deletes every dashboard row carrying this workbook id in one SQL statement, reading only
        /// wbRequest.TS_Workbook. Unlike Delete, it does not touch AEEBUSROLE_WORKBOOK rows.
        /// </summary>
        public int DeleteByWorkBook(TS_Dashboard wbRequest)
        {
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    string sql = " DELETE FROM TS_DASHBOARD WHERE TS_DASHBOARD.TS_WORKBOOK_FK =  :WORKBOOK";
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
        /// Marks the dashboard Dirty before saving, so the save acts on that state rather than on
        /// the caller's object state.
        /// </summary>
        public int Update(TS_Dashboard wbRequest)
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
        /// Returns all dashboards whose TS_WORKBOOK_FK equals the given id, or an empty list when
        /// none match.
        /// </summary>
        public List<TS_Dashboard> GetListByWorkBook(Guid OBIDWorkBook)
        {
            List<TS_Dashboard> List = new List<TS_Dashboard>();
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    String ssql = " TS_WORKBOOK_FK = :OBIDWorkBook ";

                    EntityList entityList = ConnMng.Search(ssql, "", typeof(TS_Dashboard)
                                                            , new string[] { "OBIDWorkBook" }
                                                            , new object[] { OBIDWorkBook.ToByteArray() });

                    foreach (TS_Dashboard oItemEntity in entityList)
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
        /// Returns the first dashboard whose OBID matches. On a miss it returns a new TS_Dashboard
        /// instead of null.
        /// </summary>
        public TS_Dashboard GetITEM(Guid OBID)
        {
            TS_Dashboard wb = new TS_Dashboard();
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    String sql = " OBID = :OBID ";
                    EntityList entityList = ConnMng.Search(sql, "", typeof(TS_Dashboard)
                                                            , new string[] { "OBID" }
                                                            , new object[] { OBID.ToByteArray() });

                    foreach (TS_Dashboard oItemEntity in entityList)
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
    }
}
