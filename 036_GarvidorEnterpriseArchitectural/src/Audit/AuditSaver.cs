/*
 * Reads audit definitions for a work provider and records the outcome of an executed audit action.
 * Company lookups resolve a work provider through Utilities and share one private search filtered
 * by erased flag, enabled flag and audit type. Saving builds an ADTResult from an ADTAudit and a
 * result-details entity, links them, and persists both through Persistence.
 */
using System;
using System.Collections.Generic;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Architectural.Util;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Architectural.DREPGEntities;

namespace Garvidor.Enterprise.Architectural.Audit
{
    public class AuditSaver
    {
        /// <summary>
        /// Set only by the constructors; every lookup and save goes through it.
        /// </summary>
        public AEPersistence Persistence { get; private set; }

        public AuditSaver(OraclePersistence persistence){
            Persistence = (AEPersistence)persistence;
        }

        public AuditSaver(AEPersistence persistence){
            Persistence = persistence;
        }

        public void RegisterPreData(ADTPush preData)
        {
        }

        /// <summary>
        /// If the company has no work provider, the default Guid is searched for instead of
        /// stopping.
        /// </summary>
        public List<ADTAudit> GetAuditsByCompany(ADTTypeAuditEnum typeAudit, Guid companyObid)
        {
            {
                Guid wpobid = new Guid();
                WorkProvider workProvider = Utilities.GetWorkProviderByCompany(Persistence, companyObid);
                if (workProvider != null){
                    wpobid = workProvider.OBID;
                }

                return GetAuditsByWorkProvider(typeAudit, wpobid);
            }
        }

        /// <summary>
        /// Uses the given provider's OBID directly, so currentWorkProvider must not be null.
        /// </summary>
        public  List<ADTAudit> GetAuditsByCompany(ADTTypeAuditEnum typeAudit, WorkProvider currentWorkProvider)
        {
            {
                return GetAuditsByWorkProvider(typeAudit, currentWorkProvider.OBID);
            }
        }

        public void SaveAutorizedRegistration(
            Assessment assessment,
            ADTAudit itemAudit,
            ADTResultDetails resultDetails)
        {
            // Save result
            ADTResult result = new ADTResult();
            // A new result starts valid with no report sent; both action flags copy
            // resultDetails.Succeed, with true becoming 1 and false 0.
            result.ValidRecord = 1;
            result.ReportSent = Convert.ToInt32(false);
            result.SucceedReportSent = Convert.ToInt32(false);
            result.ActionExecuted = Convert.ToInt32(resultDetails.Succeed);
            result.SucceedActionExecuted = Convert.ToInt32(resultDetails.Succeed);
            result.Message = "Action Executed " + itemAudit.AuditName;
            result.Created = DateTime.Now;
            result.Modified = DateTime.Now;
            result.RunTimeActionExecuted = 0;
            result.RunTimeReportSent = 0;
            result.TypeAudit = itemAudit.ADTAuditAccion.TypeAudit;
            // itemAudit and its ADTAuditAccion, Company, RuleSetGroup and WorkProvider must all be
            // set, since their OIDs are read here and below.
            result.Associated["ADTAudit"].AssociationKey = itemAudit.OID;

            resultDetails.ADTResult = result;

            resultDetails.Associated["Company"].AssociationKey = itemAudit.Company.OID;
            resultDetails.Associated["RuleSetGroup"].AssociationKey = itemAudit.RuleSetGroup.OID;
            resultDetails.Associated["WorkProvider"].AssociationKey = itemAudit.WorkProvider.OID;
            // result.OID is read before either save; the result is then saved ahead of the details
            // that point to it.
            resultDetails.Associated["ADTResult"].AssociationKey = result.OID;

            Persistence.SaveEntity(result);
            Persistence.SaveEntity(resultDetails);
        }

        private List<ADTAudit> GetAuditsByWorkProvider(ADTTypeAuditEnum AuditType, Guid workProviderObid){
            AxTrace.TraceEnter();

            List<ADTAudit> resultList = new List<ADTAudit>();
            string wpOid = DataConversions.ConvertGuidToOracleRaw(workProviderObid);
            // Verificar que el raw sea MAYUSCULA.
            wpOid = wpOid.ToUpper();

            String[] includeInQuery = new string[] { "Erased", "DataKeyParam", "isEnabled", ":TypeAudit" };
            // Values pair by position with the names above: ERASED must be 0, ISENABLED must not
            // be 0, and the type is bound as its int.
            Object[] valuesInQuery = new Object[] { 0, wpOid, 0, (int)AuditType };

            // Loads the four named associations with each audit, returning at most 1000 rows.
            EntityList auditList = Persistence.Search("ADTAudit.ERASED = :Erased AND ADTAudit.WORKPROVIDER_FK = :DataKeyParam AND ADTAudit.ISENABLED <> :isEnabled " +
                                                        " AND TYPEAUDIT_FK = :TypeAudit",
                                                        null,
                                                        typeof(ADTAudit),
                                                        new String[] { "RuleSetGroup", "ADTAuditAccion", "WorkProvider", "Company" },
                                                        includeInQuery,
                                                        valuesInQuery,
                                                        1000);

            // A null or empty search gives an empty list, never null.
            if (auditList != null && auditList.Count > 0)
            {
                foreach (ADTAudit objEnt in auditList)
                {
                    resultList.Add(objEnt);
                }
            }
            return resultList;
        }
    }
}
