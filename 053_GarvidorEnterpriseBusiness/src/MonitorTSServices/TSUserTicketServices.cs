/*
 * Saves, deletes, updates and reads TS_UserTicket entities for one session, with each method
 * opening and disposing its own AEPersistence. Deleting a ticket first removes AEEBUSROLE_WORKBOOK
 * rows whose TS_USERTICKET_FK equals the ticket's OBID, then marks the ticket deleted and saves it
 * on the same persistence object. Reads list every ticket or fetch one by OBID, returning a new
 * empty TS_UserTicket when nothing matches.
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
    public class TSUserTicketServices
    {
        /// <summary>
        /// Assigned by the constructor and passed to every AEPersistence created here.
        /// </summary>
        private Guid m_SessionId = Guid.Empty;

        public TSUserTicketServices(Guid SessionId)
        {
            m_SessionId = SessionId;
        }

        /// <summary>
        /// Saves the ticket with whatever state it carries. It returns 1 unless an exception is
        /// raised.
        /// </summary>
        public int Register(TS_UserTicket wbRequest)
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
        /// Link rows referencing this ticket are removed before the ticket itself, so no
        /// AEEBUSROLE_WORKBOOK row keeps pointing at it. Then Delete marks the entity so that
        /// SaveEntity acts on the deleted mark.
        /// </summary>
        public int Delete(TS_UserTicket wbRequest)
        {
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    string sql = " DELETE FROM AEEBUSROLE_WORKBOOK WHERE AEEBUSROLE_WORKBOOK.TS_USERTICKET_FK = :USERTICKET";
                    ConnMng.ExecuteQuery(sql, new string[] { "USERTICKET" }, new object[] { wbRequest.OBID.ToByteArray() });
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
        /// Forces the Dirty state before saving, so the save acts on that state rather than on
        /// whatever state the ticket carried in.
        /// </summary>
        public int Update(TS_UserTicket wbRequest)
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
        /// Despite its name, this returns TS_UserTicket entities. It calls Search with an empty
        /// condition and no parameters and copies every result, returning an empty list when there
        /// are none.
        /// </summary>
        public List<TS_UserTicket> GetListParameters()
        {
            List<TS_UserTicket> List = new List<TS_UserTicket>();
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    EntityList entityList = ConnMng.Search("", "", typeof(TS_UserTicket));

                    foreach (TS_UserTicket oItemEntity in entityList)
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
        /// Returns the first ticket whose OBID matches. On a miss it returns a new TS_UserTicket
        /// rather than null, so callers must not rely on a null check to detect absence.
        /// </summary>
        public TS_UserTicket GetITEM(Guid OBID)
        {
            TS_UserTicket wb = new TS_UserTicket();
            using (AEPersistence ConnMng = new AEPersistence(m_SessionId))
            {
                try
                {
                    String sql = " OBID = :OBID ";
                    EntityList entityList = ConnMng.Search(sql, "", typeof(TS_UserTicket)
                                                            , new string[] { "OBID" }
                                                            , new object[] { OBID.ToByteArray() });

                    foreach (TS_UserTicket oItemEntity in entityList)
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
