/*
 * Lists, deletes, updates and fetches TS_GDefinition entities for one session, with each method
 * opening and disposing its own AEPersistence. There is no register method. Delete only marks the
 * entity deleted and saves it, without any extra SQL on other tables. A single-item lookup returns
 * a new empty TS_GDefinition when no OBID matches.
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
    public class TSGDefinitionServices
    {
        /// <summary>
        /// Set by the constructor and used for every AEPersistence this service opens.
        /// </summary>
        private Guid m_SessionId = Guid.Empty;

        public TSGDefinitionServices(Guid SessionId)
        {
            m_SessionId = SessionId;
        }

        /// <summary>
        /// Despite its name, this returns TS_GDefinition entities. It calls Search with an empty
        /// condition and no parameters and copies every result, returning an empty list when there
        /// are none.
        /// </summary>
        public List<TS_GDefinition> GetListDomain()
        {
            List<TS_GDefinition> List = new List<TS_GDefinition>();
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    EntityList entityList = ConnMng.Search("", "", typeof(TS_GDefinition));

                    foreach (TS_GDefinition oItemEntity in entityList)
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
        /// Marks the entity deleted before SaveEntity, so the save acts on the deleted mark. No
        /// AEEBUSROLE_WORKBOOK rows are touched here.
        /// </summary>
        public int Delete(TS_GDefinition wbRequest)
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
        /// Forces the Dirty state before saving, so the save acts on that state rather than on the
        /// state the entity carried in.
        /// </summary>
        public int Update(TS_GDefinition wbRequest)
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
        /// Returns the first TS_GDefinition whose OBID matches, or a new empty instance on a miss,
        /// never null.
        /// </summary>
        public TS_GDefinition GetITEM(Guid OBID)
        {
            TS_GDefinition wb = new TS_GDefinition();
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    String sql = " OBID = :OBID ";
                    EntityList entityList = ConnMng.Search(sql, "", typeof(TS_GDefinition)
                                                            , new string[] { "OBID" }
                                                            , new object[] { OBID.ToByteArray() });

                    foreach (TS_GDefinition oItemEntity in entityList)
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
