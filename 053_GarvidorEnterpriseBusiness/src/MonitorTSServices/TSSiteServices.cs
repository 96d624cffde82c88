/*
 * Saves, deletes, updates and reads TS_Site entities for one session, creating and disposing an
 * AEPersistence in each method. Deleting a site first removes the AEEBUSROLE_WORKBOOK rows keyed
 * to its OBID, then marks the site deleted and saves it. Reads list every site or fetch one by
 * OBID, returning a new empty TS_Site when no row matches.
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
    public class TSSiteServices
    {
        /// <summary>
        /// Set by the constructor and given to each AEPersistence this service opens.
        /// </summary>
        private Guid m_SessionId = Guid.Empty;

        public TSSiteServices(Guid SessionId)
        {
            m_SessionId = SessionId;
        }

        /// <summary>
        /// Saves the site with the state it already carries. It returns 1 unless an exception is
        /// raised.
        /// </summary>
        public int Register(TS_Site wbRequest)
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
        /// Order matters: link rows with TS_SITE_FK equal to this site's OBID are deleted first, so
        /// none are left referencing the site. The site is then marked deleted, which the following
        /// SaveEntity needs to see.
        /// </summary>
        public int Delete(TS_Site wbRequest)
        {
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    string sql = " DELETE FROM AEEBUSROLE_WORKBOOK WHERE AEEBUSROLE_WORKBOOK.TS_SITE_FK = :SITE";
                    ConnMng.ExecuteQuery(sql, new string[] { "SITE" }, new object[] { wbRequest.OBID.ToByteArray() });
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
        /// Marks the site Dirty before saving, so SaveEntity acts on that state rather than on the
        /// caller's object state.
        /// </summary>
        public int Update(TS_Site wbRequest)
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
        /// Despite its name, this returns TS_Site entities. Search gets an empty condition and no
        /// parameters, and every result is copied, giving an empty list when there are none.
        /// </summary>
        public List<TS_Site> GetListParameters()
        {
            List<TS_Site> List = new List<TS_Site>();
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    EntityList entityList = ConnMng.Search("", "", typeof(TS_Site));

                    foreach (TS_Site oItemEntity in entityList)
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
        /// Returns the first site whose OBID matches, or a new TS_Site on a miss, never null.
        /// </summary>
        public TS_Site GetITEM(Guid OBID)
        {
            TS_Site wb = new TS_Site();
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    String sql = " OBID = :OBID ";
                    EntityList entityList = ConnMng.Search(sql, "", typeof(TS_Site)
                                                            , new string[] { "OBID" }
                                                            , new object[] { OBID.ToByteArray() });

                    foreach (TS_Site oItemEntity in entityList)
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
