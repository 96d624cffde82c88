/*
 * Reads the EditorialDB app setting when constructed and assigns it as the inherited connection
 * string, so no instance exists without that key.
 */
using System;
using System.Configuration;

using Garvidor.Common.Persistence;

namespace Garvidor.Enterprise.Business.ServerReports
{
    #region EditorialPersistence
    public class EditorialPersistence : Garvidor.Common.Persistence.OraclePersistence
    {

        #region Constructor
        public EditorialPersistence()
        {
            String EditorialDB = ConfigurationManager.AppSettings["EditorialDB"];
            // An absent key yields null, but an empty value still passes this check.
            if (EditorialDB != null)
            {
                ConnectionString = EditorialDB;
            }
            else
            {
                throw new Exception("No DB Connection String specified (EditorialDB key)");
            }
        }
        #endregion

    }
    #endregion



}
