/*
 * Saves, deletes and reads TS_Domain entities for one session, creating and disposing an
 * AEPersistence inside each method. Deleting a domain first removes the AEEBUSROLE_WORKBOOK rows
 * keyed to it, then marks the domain deleted and saves it on the same connection object. Reads
 * either list all domains or fetch one by OBID, returning a new empty TS_Domain when nothing
 * matches.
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
    public class TSDomainServices
    {
        /// <summary>
        /// Assigned by the constructor and passed to each AEPersistence created here.
        /// </summary>
        private Guid m_SessionId = Guid.Empty;

        public TSDomainServices(Guid SessionId)
        {
            m_SessionId = SessionId;
        }

        /// <summary>
        /// Saves the domain as it stands. It returns 1 unless an exception is raised.
        /// </summary>
        public int Register(TS_Domain wbRequest)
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
        /// Link rows go first: rows whose TS_DOMAIN_FK equals this domain's OBID are deleted, then
        /// the domain is marked deleted and saved. Calling wbRequest.Delete before SaveEntity is
        /// what makes the save act on the deleted mark.
        /// </summary>
        public int Delete(TS_Domain wbRequest)
        {
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    string sql = " DELETE FROM AEEBUSROLE_WORKBOOK WHERE AEEBUSROLE_WORKBOOK.TS_DOMAIN_FK = :DOMAIN";
                    ConnMng.ExecuteQuery(sql, new string[] { "DOMAIN" }, new object[] { wbRequest.OBID.ToByteArray() });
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
        /// Marks the domain Dirty before saving, so SaveEntity acts on that state rather than on
        /// the state the caller's object carries.
        /// </summary>
        public int Update(TS_Domain wbRequest)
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
        /// Calls Search with an empty condition and no parameters, and copies every returned domain
        /// into the list. It returns an empty list, not null, when there are none.
        /// </summary>
        public List<TS_Domain> GetListDomain()
        {
            List<TS_Domain> List = new List<TS_Domain>();
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    EntityList entityList = ConnMng.Search("", "", typeof(TS_Domain));

                    foreach (TS_Domain oItemEntity in entityList)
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
        /// Returns the first domain whose OBID matches, or a new TS_Domain on a miss, so a null
        /// test cannot detect that nothing was found.
        /// </summary>
        public TS_Domain GetITEM(Guid OBID)
        {
            TS_Domain wb = new TS_Domain();
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    String sql = " OBID = :OBID ";
                    EntityList entityList = ConnMng.Search(sql, "", typeof(TS_Domain)
                                                            , new string[] { "OBID" }
                                                            , new object[] { OBID.ToByteArray() });

                    foreach (TS_Domain oItemEntity in entityList)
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
