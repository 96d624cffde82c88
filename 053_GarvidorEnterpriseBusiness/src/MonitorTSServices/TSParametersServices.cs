/*
 * Reads TS_Parameters entities for one session and offers no write methods. Each call opens and
 * disposes its own AEPersistence, either listing every entity or fetching one by its OBID bound as
 * a Guid byte array. On a miss the single lookup returns a new empty TS_Parameters instead of
 * null.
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
    public class TSParametersServices
    {
        /// <summary>
        /// Assigned by the constructor and passed to both AEPersistence instances created here.
        /// </summary>
        private Guid m_SessionId = Guid.Empty;

        public TSParametersServices(Guid SessionId)
        {
            m_SessionId = SessionId;
        }

        /// <summary>
        /// Calls Search with an empty condition and no parameters and copies every result. It
        /// returns an empty list rather than null when there are none.
        /// </summary>
        public List<TS_Parameters> GetListParameters()
        {
            List<TS_Parameters> List = new List<TS_Parameters>();
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    EntityList entityList = ConnMng.Search("", "", typeof(TS_Parameters));

                    foreach (TS_Parameters oItemEntity in entityList)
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
        /// Keeps only the first match. If none is found, the new TS_Parameters created at the start
        /// is returned, so callers get a non-null object either way.
        /// </summary>
        public TS_Parameters GetITEM(Guid OBID)
        {
            TS_Parameters wb = new TS_Parameters();
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    String sql = " OBID = :OBID ";
                    EntityList entityList = ConnMng.Search(sql, "", typeof(TS_Parameters)
                                                            , new string[] { "OBID" }
                                                            , new object[] { OBID.ToByteArray() });

                    foreach (TS_Parameters oItemEntity in entityList)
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
