/*
 * Static lookups across the aeebusrole_workprovider link table, mapping a business role id to its
 * work provider and a work provider back to its business role. Each binds the Guid as bytes, asks
 * for one row and returns the first match or null.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;


namespace Garvidor.Enterprise.Architectural.Util {
    public static class Utilities {
        /// <summary>
        /// Same query as InferWorkProviderFromCompany, but takes AEPersistence and casts it to
        /// OraclePersistence, so the instance passed must be one.
        /// </summary>
        public static WorkProvider GetWorkProviderByCompany(AEPersistence persistence, System.Guid companyId)
        {
            // The id is bound as Guid.ToByteArray bytes, unlike the upper-case raw string
            // AuditSaver binds.
            object[] ainValue = new object[] { companyId.ToByteArray() };
            EntityList workProviderList = ((OraclePersistence)persistence).Search("WorkProvider.obid in (select workprovider_fk from aeebusrole_workprovider brwp where brwp.aeebusrole_fk=:busroleid)", "", typeof(WorkProvider), null, new string[] { "busroleid" }, ainValue, 1);
            WorkProvider result = null;
            if (workProviderList != null && workProviderList.Count > 0) {
                result = ((WorkProvider)workProviderList[0]);
            }
            return result;
        }

        public static WorkProvider InferWorkProviderFromCompany(OraclePersistence persistence, System.Guid companyId)
        {
            object[] ainValue = new object[] { companyId.ToByteArray() };
            EntityList workProviderList = persistence.Search("WorkProvider.obid in (select workprovider_fk from aeebusrole_workprovider brwp where brwp.aeebusrole_fk=:busroleid)", "", typeof(WorkProvider), null, new string[] { "busroleid" }, ainValue, 1);
            WorkProvider result = null;

            if (workProviderList != null && workProviderList.Count > 0) {
                result = ((WorkProvider)workProviderList[0]);
            }
            return result;
        }
    

        #region Methods
        public static AeeBusRole GetAeeBusObidByWorkProvider(OraclePersistence persistence, WorkProvider workProvider)
        {
            AeeBusRole aeeBusRole = null;

            // workProvider must not be null; if several roles link to it, only the first returned
            // row is used, with no ordering given.
            EntityList aeeBusroleList = persistence.Search(" AEEBUSROLE.obid IN (SELECT AWP.AEEBUSROLE_FK FROM AEEBUSROLE_WORKPROVIDER AWP WHERE AWP.WORKPROVIDER_FK = :workProviderOBid)", "", typeof(AeeBusRole), null, new string[] { "workProviderOBid" }, new object[] { workProvider.OBID.ToByteArray() }, 1);

            if (aeeBusroleList != null && aeeBusroleList.Count > 0)
            {
                aeeBusRole = (AeeBusRole)aeeBusroleList[0];
            }

            return aeeBusRole;
        }
        #endregion

    }
}
