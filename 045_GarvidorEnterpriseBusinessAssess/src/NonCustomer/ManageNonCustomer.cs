/*
 * Finds and creates NonCustomer records, each linking an insurer business role to a repairer
 * business role. Every public operation has two overloads: one opens its own AEPersistence in a
 * using block and delegates, and the other runs on a persistence supplied by the caller so several
 * calls can share one session. Lookups build an EntityQuery on foreign key columns, passing each
 * Guid as its byte array, and return the first match or null. Insertion first loads both
 * AeeBusRole records through the private lookup, then saves and commits. Each method catches any
 * exception and throws it again inside an AssessmentStorageCommonException.
 */
using System;
using System.Linq;

using Garvidor.Enterprise.Architectural.WorkFlow.WorkFlow;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Architectural.WorkFlow;

namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.NonCustomer
{
    public class ManageNonCustomer : IDisposable
    {
        #region NonCustomer

        public Entities.NonCustomer GetNonCustomerByInsurer(Guid vgdInsurerID)
        {
            try
            {
                // The using block disposes the persistence once the delegated call returns or
                // throws. An exception from the inner overload arrives already wrapped and is
                // wrapped once more here.
                using(AEPersistence persistence = new AEPersistence())
                {
                    return GetNonCustomerByInsurer(vgdInsurerID, persistence);
                }
            }
            catch(Exception es)
            {
                throw new AssessmentStorageCommonException(es);
            }
        }

        public Entities.NonCustomer GetNonCustomerByInsurer(Guid vgdInsurerID, AEPersistence persistence)
        {
            try
            {
                // Only the insurer key is filtered. If several rows share that insurer, the first
                // row the query yields is returned, and no ordering is requested.
                EntityQuery eq = new EntityQuery(
                    typeof(Entities.NonCustomer),
                    "INSURER_FK = :insurerId",
                    new string[] { "insurerId" },
                    new object[] { vgdInsurerID.ToByteArray() });

                // OfType keeps only NonCustomer items from the result, and FirstOrDefault turns an
                // empty result into null.
                Entities.NonCustomer usrNC = eq
                    .Execute(persistence)
                    .OfType<Entities.NonCustomer>()
                    .FirstOrDefault();

                return usrNC;
            }
            catch(Exception es)
            {
                throw new AssessmentStorageCommonException(es);
            }
        }

        public Entities.NonCustomer GetNonCustomerByRepairer(Guid vgdRepairerID)
        {
            try
            {
                using(AEPersistence persistence = new AEPersistence())
                {
                    return GetNonCustomerByRepairer(vgdRepairerID, persistence);
                }
            }
            catch(Exception es)
            {
                throw new AssessmentStorageCommonException(es);
            }
        }

        public Entities.NonCustomer GetNonCustomerByRepairer(Guid vgdRepairerID, AEPersistence persistence)
        {
            try
            {
                // The repairer is matched on the CUSTOMER_FK column, which InsertNonCustomer fills
                // by setting the Customer property to the repairer role.
                EntityQuery eq = new EntityQuery(
                    typeof(Entities.NonCustomer),
                    "CUSTOMER_FK = :repairerId",
                    new string[] { "repairerId" },
                    new object[] { vgdRepairerID.ToByteArray() });

                Entities.NonCustomer usrNC = eq
                    .Execute(persistence)
                    .OfType<Entities.NonCustomer>()
                    .FirstOrDefault();

                return usrNC;
            }
            catch(Exception es)
            {
                throw new AssessmentStorageCommonException(es);
            }
        }

        public Entities.NonCustomer GetNonCustomer(Guid vgdInsurerID, Guid vgdRepairerID)
        {
            try
            {
                using(AEPersistence persistence = new AEPersistence())
                {
                    return GetNonCustomer(vgdInsurerID, vgdRepairerID, persistence);
                }
            }
            catch(Exception es)
            {
                throw new AssessmentStorageCommonException(es);
            }
        }

        public Entities.NonCustomer GetNonCustomer(Guid vgdInsurerID, Guid vgdRepairerID, AEPersistence persistence)
        {
            try
            {
                // An empty Guid for either side is refused before any query runs. The exception
                // thrown here is caught by the catch below and wrapped again.
                if(vgdInsurerID == System.Guid.Empty || vgdRepairerID == System.Guid.Empty)
                    throw new AssessmentStorageCommonException("Insurer and repairer ID must be supplied");

                // Both keys must match, so this finds at most the record for one insurer and
                // repairer pair.
                EntityQuery eq = new EntityQuery(
                    typeof(Entities.NonCustomer),
                    "INSURER_FK = :insurerId AND CUSTOMER_FK = :repairerId",
                    new string[] { "insurerId", "repairerId" },
                    new object[] { vgdInsurerID.ToByteArray(), vgdRepairerID.ToByteArray() });

                Entities.NonCustomer usrNC = eq
                    .Execute(persistence)
                    .OfType<Entities.NonCustomer>()
                    .FirstOrDefault();

                return usrNC;
            }
            catch(Exception es)
            {
                throw new AssessmentStorageCommonException(es);
            }
        }


        /// <summary>
        /// Returns true on success. Every failure path throws, so false is never returned to the
        /// caller.
        /// </summary>
        public bool InsertNonCustomer(Guid vgdInsurerID, Guid vgdRepairerID)
        {
            try
            {
                using(AEPersistence persistence = new AEPersistence())
                {
                    return InsertNonCustomer(vgdInsurerID, vgdRepairerID, persistence);
                }
            }
            catch(Exception es)
            {
                throw new AssessmentStorageCommonException(es);
            }
        }

        public bool InsertNonCustomer(Guid vgdInsurerID, Guid vgdRepairerID, AEPersistence persistence)
        {
            bool bRet = false;
            try
            {
                // The same empty Guid guard as GetNonCustomer applies, so nothing is loaded or
                // saved for a missing id.
                if(vgdInsurerID == System.Guid.Empty || vgdRepairerID == System.Guid.Empty)
                    throw new AssessmentStorageCommonException("Insurer and repairer ID must be supplied");

                // Both roles are read through the same persistence that saves the new record, so
                // all three steps use one session.
                Entities.AeeBusRole usrInsurer = GetAeeBusRole(vgdInsurerID, persistence);
                Entities.AeeBusRole usrRepairer = GetAeeBusRole(vgdRepairerID, persistence);
                // A null from either lookup means no AeeBusRole has that OBID. The record is then
                // not created, and the exception below is raised instead.
                if(usrInsurer != null && usrRepairer != null)
                {
                    Entities.NonCustomer usrNC = new Entities.NonCustomer();
                    usrNC.Insurer = usrInsurer;
                    usrNC.Customer = usrRepairer;
                    // The entity is saved and then committed on the given persistence before true
                    // is returned. A caller passing its own persistence therefore gets the insert
                    // committed by this method.
                    persistence.SaveEntity(usrNC);
                    persistence.Commit();
                    bRet = true;
                }
                else
                {
                    throw new AssessmentStorageCommonException("Information for insurer or repairer could not be retrieved");
                }
            }
            catch(Exception es)
            {
                throw new AssessmentStorageCommonException(es);
            }
            return bRet;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Loads a business role by its OBID and returns null when no row matches.
        /// InsertNonCustomer uses this to check that both ids refer to existing roles.
        /// </summary>
        private Entities.AeeBusRole GetAeeBusRole(Guid aeeBusRoleID, AEPersistence persistence)
        {
            try
            {
                EntityQuery eq = new EntityQuery(
                    typeof(Entities.AeeBusRole),
                    "OBID = :aeeBusRoleId",
                    new string[] { "aeeBusRoleId" },
                    new object[] { aeeBusRoleID.ToByteArray() });

                Entities.AeeBusRole usrABR = eq
                    .Execute(persistence)
                    .OfType<Entities.AeeBusRole>()
                    .FirstOrDefault();

                return usrABR;
            }
            catch (Exception es)
            {
                throw new AssessmentStorageCommonException(es);
            }
        }

        #endregion
        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}
