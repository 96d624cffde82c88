/*
 * Saves, deletes, updates and reads TS_Workbook records for the session id given at construction.
 * Each method opens its own AEPersistence for that session inside a using block, so the object is
 * disposed whether the call returns or throws. Errors reach the caller as exceptions, and the
 * write methods return a constant 1 rather than a count of affected rows. Delete clears dependent
 * rows through raw queries before it removes the workbook itself.
 */
using System;
using System.Collections.Generic;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.User.Services;
using Garvidor.Enterprise.Common;

namespace Garvidor.Enterprise.Business.MonitorTSServices
{
    public class TSWorkBookServices
    {
        /// <summary>
        /// Every method passes this id to each new persistence object, so all of them act under the
        /// same session.
        /// </summary>
        private Guid m_SessionId = Guid.Empty;

        public TSWorkBookServices(Guid SessionId)
        {
            m_SessionId = SessionId;
        }

        public int Register(TS_Workbook wbRequest)
        {
            using (AEPersistence aep = new AEPersistence(m_SessionId))
            {
                try
                {
                    aep.SaveEntity(wbRequest);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }            
            // This is reached only when the save did not throw, so 1 means success and carries no
            // row count.
            return 1;
            
        }

        public int Delete(TS_Workbook wbRequest)
        {
            using (AEPersistence aep = new AEPersistence(m_SessionId))
            {
                try
                {
                    // Se quita el WORKBOOK de AEEBUSROLE_WORKBOOK
                    string query = " DELETE FROM AEEBUSROLE_WORKBOOK WHERE AEEBUSROLE_WORKBOOK.TS_WORKBOOK_FK = :WORKBOOK";
                    // The Guid is bound as its byte array, the same form GetITEM uses for the OBID
                    // filter.
                    aep.ExecuteQuery(query, new string[] { "WORKBOOK" }, new object[] { wbRequest.OBID.ToByteArray() });
                    // Se elimina las gráficas asociadas, antes de eliminar
                    query = " DELETE FROM TS_DASHBOARD WHERE TS_DASHBOARD.TS_WORKBOOK_FK =  :WORKBOOK";
                    aep.ExecuteQuery(query, new string[] { "WORKBOOK" }, new object[] { wbRequest.OBID.ToByteArray() });
                    // Se elimina el WORKBOOK
                    wbRequest.Delete();
                    // After Delete(), the removal is written through the same SaveEntity call that
                    // Register uses.
                    aep.SaveEntity(wbRequest);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return 1;

        }
        public int Update(TS_Workbook wbRequest)
        {
            using (AEPersistence aep = new AEPersistence(m_SessionId))
            {
                try
                {
                    // The entity is set to Dirty before saving, so SaveEntity treats it as changed
                    // whatever state the caller's object carried.
                    wbRequest.PersistenceHelper.RestoreState(Entity.EntityState.Dirty, true);
                    aep.SaveEntity(wbRequest);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return 1;

        }

        public List<TS_Workbook> GetListParameters()
        {
            List<TS_Workbook> wbRequest = new List<TS_Workbook>();
            using (AEPersistence aep = new AEPersistence(m_SessionId))
            {
                try
                {
                    // With an empty filter and no parameters, the search is not narrowed, and
                    // every entity it returns is copied into the list. If nothing is found, the
                    // list comes back empty, not null.
                    EntityList NetList = aep.Search("", "", typeof(TS_Workbook), null, null, 0);
                    foreach(TS_Workbook wbList in NetList)
                    {
                        wbRequest.Add(wbList);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return wbRequest;
        }


        public TS_Workbook GetITEM(Guid OBID)
        {
            // If nothing matches the OBID, the caller receives this new, empty TS_Workbook rather
            // than null.
            TS_Workbook wbRequest = new TS_Workbook();

            using (AEPersistence aep = new AEPersistence(m_SessionId))
            {
                try
                {

                    string filter = " OBID = :OBID ";
                   
                    EntityList NetList = aep.Search(filter, "", typeof(TS_Workbook), new string[] { "OBID" }, new object[] { OBID.ToByteArray() }, 0);
                    // Only the first result is used, because the loop stops after one assignment.
                    foreach (TS_Workbook wbItem in NetList)
                    {
                        wbRequest = wbItem;
                        break;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return wbRequest;
        }
    }
}
