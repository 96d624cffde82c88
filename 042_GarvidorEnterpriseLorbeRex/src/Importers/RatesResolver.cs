/*
 * Picks the preset rate that applies between a work provider and a company by querying rate, rate
 * group and insurer/repairer links through the injected persistence object. The public resolver
 * first turns both codes into ids and takes the work provider's latest general rate. It then lets
 * a rate-group or insurer/repairer assignment override that rate, and may attach block codes to
 * the chosen rate's AFRate. Every candidate list goes through the same date selection: rates not
 * yet applicable today are dropped, and the one with the latest ApplicableFromDate wins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.LorbeRex.Importers
{
    /// <summary>
    /// Resolve the applied rate in the following order:
    /// 1) Find the general active rate of the WorkProvider
    /// 2) Check the association by WP/RateGroup
    /// 3) If there is no RateGroup, check the association by Insurer/Repairer
    /// If no general active rate exists and the company is an insurer then reject it,
    /// otherwise no rate is returned.
    /// </summary>
    public class RatesResolver
    {
        /// <summary>
        /// Shared by every lookup; set once in the constructor and never replaced.
        /// </summary>
        private readonly OraclePersistence _persistence;

        public RatesResolver(OraclePersistence persistence)
        {
            _persistence = persistence;
        }

        /// <summary>
        /// Returns the applying rate for the work provider code and company code, or null when the
        /// work provider has no general rate and the company is a repairer or salvage recoverer;
        /// unknown codes, a missing work provider link or missing company options make the lookups
        /// throw, and every exception is traced and rethrown.
        /// </summary>
        public PresetRate ResolveApplyingRateToRepairer(string workProviderCode, string companyCode)
        {
            AxTrace.TraceEnter();

            try
            {
                // All three ids are resolved before any rate query, so an unknown code fails here
                // even on paths that never use the insurer id.
                var workProviderId = GetWorkProviderId(workProviderCode);
                var insurerId = GetInsurerId(workProviderId);
                var repairerId = GetRepairerId(companyCode);

                AxTrace.TraceVerbose(String.Format("Executing GetGeneralActiveRate(workProviderId:{0}, repairerId:{1})", workProviderId, repairerId));
                var applingRate = GetGeneralActiveRate(workProviderId);
                if (applingRate == null)
                {
                    // A missing general rate is an error only for companies that IsInsurer
                    // classifies as insurers; repairers and salvage recoverers simply get no rate.
                    if (IsInsurer(repairerId))
                        throw new NullReferenceException("Unable to resolve the PresetRate using the method GetGeneralActiveRate()");
                    
                    return null;
                }

                AxTrace.TraceVerbose(String.Format("Executing GetRateGroupAssociated(workProviderId:{0}, repairerId:{1})", workProviderId, repairerId));
                // A rate group for this work provider and company takes precedence; the
                // insurer/repairer assignment is consulted only when there is no group.
                var rateGroup = GetRateGroupAssociated(workProviderId, repairerId);
                if (rateGroup != null)
                {
                    AxTrace.TraceVerbose(String.Format("Executing GetAssignedRateToRateGroup(rateGroup.OBID:{0})", rateGroup.OBID));
                    var preferedPresetRate = GetAssignedRateToRateGroup(rateGroup.OBID);
                    // The group's rate replaces the general one only when one was found and it is
                    // a different record; otherwise the general rate stays and an information
                    // trace is written.
                    if (preferedPresetRate != null && preferedPresetRate.OBID != applingRate.OBID)
                        applingRate = preferedPresetRate;
                    else
                        AxTrace.TraceInformation("Unable to resolve the PresetRate using the method GetAssignedRateToRateGroup()");
                }
                else
                {
                    AxTrace.TraceVerbose(String.Format("Executing GetAssignedRateToRepairer(insurerId:{0}, repairerId:{1})", insurerId, repairerId));
                    // Same rule as the group branch: a found, different rate wins, otherwise the
                    // general rate is kept.
                    var preferedPresetRate = GetAssignedRateToRepairer(insurerId, repairerId);

                    if (preferedPresetRate != null && preferedPresetRate.OBID != applingRate.OBID)
                        applingRate = preferedPresetRate;
                    else
                        AxTrace.TraceInformation("Unable to resolve the PresetRate using the method GetAssignedRateToRepairer()");
                }


                // Block codes are loaded only when the FixedBlockCodes setting exists and reads
                // true; a missing or false setting skips this step.
                var fixedBlockCodesSetting = false;
                if (ConfigManager.TryGet("FixedBlockCodes", out fixedBlockCodesSetting) && fixedBlockCodesSetting)
                {
                    AxTrace.TraceVerbose(String.Format("Loading blockCodes for AFRateFK: {0}", applingRate.AFRate.OBID));
                    var query = new EntityQuery(typeof(AFBlockCode), "AFRATE_FK =:AFRateFK", new[] { "AFRateFK" }, new object[] { applingRate.AFRate.OBID });
                    var listBlockCodes = (EntityList<AFBlockCode>)_persistence.ExecuteQuery(query);
                    // An empty result leaves the AFRate's block code collection untouched.
                    if (listBlockCodes.Count > 0)
                    {
                        applingRate.AFRate.AFBlockCode.AddEntities(listBlockCodes);
                    }
                }


                return applingRate;
            }
            catch (Exception ex)
            {
                AxTrace.TraceException(ex);
                // A bare throw keeps the original stack trace after the exception has been logged.
                throw;
            }
            finally
            {
                // Runs on every exit, including the early null return, so it always pairs with the
                // TraceEnter above.
                AxTrace.TraceExit();
            }
        }

        /// <summary>
        /// Finds rate relationships flagged active for the work provider, reloads each linked
        /// preset rate with its AFRate and Manufacturer associations, and returns
        /// FindGeneralActiveRate's pick, or null when nothing was found or nothing passes its
        /// filters.
        /// </summary>
        private PresetRate GetGeneralActiveRate(Guid workProviderId)
        {
            var relationshipList = (EntityList<RateRelationship>)_persistence.Search("WORKPROVIDER_FK = :workproviderId AND ISACTIVE = -1", null, typeof (RateRelationship), new[] {"PresetRate"}, new[] {"workproviderId"}, new object[] {workProviderId.ToByteArray()}, 0);
            var rateList = new List<PresetRate>();

            foreach (var relationship in relationshipList)
            {
                var query = new EntityQuery(typeof (PresetRate), "PRESETRATE.OBID = :presetRateId", new[] {"presetRateId"}, new object[] {relationship.PresetRate.OBID.ToByteArray()});
                query.AddAssociation(new QueryAssociation(typeof(PresetRate), null, "AFRate", typeof(AFRate), "R"));
                query.AddAssociation(new QueryAssociation(typeof(PresetRate), null, "Manufacturer", typeof(MANUFACTURER_AX), "M"));

                var list = (EntityList<PresetRate>)_persistence.ExecuteQuery(query);
                using (var enumerator = (list).GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        var presetRate = enumerator.Current;
                        // Several relationships can point at the same preset rate, so each rate is
                        // kept once per OBID.
                        if (!rateList.Exists(x => x.OBID == presetRate.OBID))
                            rateList.Add(presetRate);
                    }
                }
            }

            return rateList.Count <= 0 ? null : FindGeneralActiveRate(rateList);
        }

        /// <summary>
        /// Candidates are the preset rates whose AFRate is linked to the group in RATEGROUPAFRATE,
        /// expressed as an OBID IN subquery filter on PRESETRATE; FindActiveRate then picks among
        /// them, and no candidates gives null.
        /// </summary>
        private PresetRate GetAssignedRateToRateGroup(Guid rateGroupId)
        {
            var sql = new StringBuilder();
            sql.AppendLine("PRESETRATE.OBID IN (");
            sql.AppendLine("    SELECT PR.OBID FROM PRESETRATE PR");
            sql.AppendLine("        INNER JOIN RATEGROUPAFRATE RG ON (PR.AFRATE_FK = RG.AFRATE_FK)");
            sql.AppendLine("        WHERE RG.RATEGROUP_FK = :rateGroupId");
            sql.AppendLine(")");

            var query = new EntityQuery(typeof(PresetRate), sql.ToString(), new[] { "rateGroupId" }, new object[] { rateGroupId.ToByteArray() });
            query.AddAssociation(new QueryAssociation(typeof (PresetRate), null, "AFRate", typeof (AFRate), "R"));
            query.AddAssociation(new QueryAssociation(typeof(PresetRate), null, "Manufacturer", typeof(MANUFACTURER_AX), "M"));
            var list = (EntityList<PresetRate>)_persistence.ExecuteQuery(query);
            
            return list.Count <= 0 ? null : FindActiveRate(list);
        }

        /// <summary>
        /// Candidates are the preset rates linked to the insurer and repairer pair through
        /// INSURERREPAIRER and INSURERREPAIRERRATE; no candidates, or none applicable yet, gives
        /// null.
        /// </summary>
        private PresetRate GetAssignedRateToRepairer(Guid insurerId, Guid repairerId)
        {
            var sql = new StringBuilder();
            sql.AppendLine("PRESETRATE.OBID IN (");
            sql.AppendLine("    SELECT PR.OBID FROM PRESETRATE PR");
            sql.AppendLine("        INNER JOIN INSURERREPAIRERRATE IRR ON (PR.OBID = IRR.PRESETRATE_FK)");
            sql.AppendLine("        INNER JOIN INSURERREPAIRER IR ON (IRR.INSURERREPAIRER_FK = IR.OBID)");
            sql.AppendLine("        WHERE IR.INSURER_FK = :insurerId AND IR.REPAIRER_FK = :repairerId");
            sql.AppendLine(")");

            var query = new EntityQuery(typeof(PresetRate), sql.ToString(), new string[] { "insurerId", "repairerId" }, new object[] { insurerId.ToByteArray(), repairerId.ToByteArray() });
            query.AddAssociation(new QueryAssociation(typeof(PresetRate), null, "AFRate", typeof(AFRate), "R"));
            query.AddAssociation(new QueryAssociation(typeof(PresetRate), null, "Manufacturer", typeof(MANUFACTURER_AX), "M"));
            var list = (EntityList<PresetRate>)_persistence.ExecuteQuery(query);

            return list.Count <= 0 ? null : FindActiveRate(list);
        }

        /// <summary>
        /// Keeps rates already applicable today that have no manufacturer code, then returns the
        /// one with the latest ApplicableFromDate: with candidates dated yesterday, last month and
        /// next week, next week is dropped and yesterday wins. Ties go to the first in list order,
        /// and an empty filtered list gives null.
        /// </summary>
        private PresetRate FindGeneralActiveRate(IEnumerable<PresetRate> rateList)
        {
            PresetRate presetRate = null;
            var listfilter = rateList.Where(r => !IsFutureDate(r.ApplicableFromDate))
                .Where(r => string.IsNullOrEmpty(r.ManufCode))
                .ToList();
            if (listfilter.Count > 0)
            {
                var maxDate = listfilter.Max(r => r.ApplicableFromDate);
                presetRate = listfilter.First(r => r.ApplicableFromDate == maxDate);
            }

            return presetRate;
        }

        /// <summary>
        /// Same latest-applicable selection as FindGeneralActiveRate, except that
        /// manufacturer-specific rates are allowed.
        /// </summary>
        private PresetRate FindActiveRate(IEnumerable<PresetRate> rateList)
        {
            PresetRate presetRate = null;
            var listfilter = rateList.Where(r => !IsFutureDate(r.ApplicableFromDate)).ToList();
            if (listfilter.Count > 0)
            {
                var maxDate = listfilter.Max(r => r.ApplicableFromDate);
                presetRate = listfilter.First(r => r.ApplicableFromDate == maxDate);
            }

            return presetRate;
        }

        /// <summary>
        /// Compares only the calendar day: yyyyMMdd strings are fixed-width digits, so ordinal
        /// order matches date order, and any time earlier or later today counts as not future.
        /// </summary>
        private static bool IsFutureDate(DateTime dateTime)
        {
            return string.CompareOrdinal(dateTime.ToString("yyyyMMdd"), DateTime.Today.ToString("yyyyMMdd")) > 0;
        }

        /// <summary>
        /// Maps a company code to the business role OBID through AEECOMPANYOPTIONS; no match
        /// throws, and with several matches the first row is used.
        /// </summary>
        private Guid GetRepairerId(string companyCode)
        {
            const string filter = "OBID IN (SELECT BR.OBID FROM AEEBUSROLE BR INNER JOIN AEECOMPANYOPTIONS CO ON (BR.OBID = CO.COMPANY_FK) WHERE CO.COMPANYCODE = :companyCode)";

            var query = new EntityQuery(typeof (AeeBusRole), filter, new[] {"companyCode"}, new object[] {companyCode});
            var list = (EntityList<AeeBusRole>)query.Execute(_persistence);
            if (list.Count == 0)
                throw new Exception("Unable to find the companyCode: " + companyCode);

            return list[0].OBID;
        }

        /// <summary>
        /// Looks up the work provider by CODE; a missing code throws, and duplicates resolve to the
        /// first row.
        /// </summary>
        private Guid GetWorkProviderId(string workProviderCode)
        {
            var query = new EntityQuery(typeof (WorkProvider), "CODE = :workProviderCode", new[] {"workProviderCode"}, new object[] {workProviderCode});
            var list = (EntityList<WorkProvider>)query.Execute(_persistence);
            if (list.Count == 0)
                throw new Exception("Unable to find the workProviderCode: " + workProviderCode);
            
            return list[0].OBID;
        }

        /// <summary>
        /// Finds the business role linked to the work provider via AEEBUSROLE_WORKPROVIDER and
        /// treats it as the insurer; no link throws, and several links resolve to the first.
        /// </summary>
        private Guid GetInsurerId(Guid workProviderId)
        {
            const string filter = "OBID IN (SELECT AEEBUSROLE_FK FROM AEEBUSROLE_WORKPROVIDER WHERE WORKPROVIDER_FK = :workProviderId)";

            var query = new EntityQuery(typeof (AeeBusRole), filter, new[] {"workProviderId"}, new object[] {workProviderId});
            var list = (EntityList<AeeBusRole>)query.Execute(_persistence);
            if (list.Count == 0)
                throw new Exception("Unable to find the workProviderId: " + workProviderId);
            
            return list[0].OBID;
        }

        /// <summary>
        /// Returns the rate group of the first RateGroupRepairer row for this repairer and work
        /// provider, loaded together with the group's WorkProvider, or null when there is none.
        /// </summary>
        private RateGroup GetRateGroupAssociated(Guid workProviderId, Guid repairerId)
        {
            var query = new EntityQuery(typeof (RateGroupRepairer), "AEEBUSROLE_FK = :repairerId AND WORKPROVIDER_FK = :workProviderId", new[] {"repairerId", "workProviderId"}, new object[] {repairerId.ToByteArray(), workProviderId.ToByteArray()});
            query.AddAssociation(new QueryAssociation(typeof(RateGroupRepairer), null, "RateGroup", typeof (RateGroup), "RG"));
            query.AddAssociation(new QueryAssociation(typeof(RateGroup), "RG", "WorkProvider", typeof(WorkProvider), "W"));
            var list = (EntityList<RateGroupRepairer>)_persistence.ExecuteQuery(query);

            return list.Count > 0 ? list[0].RateGroup : null;
        }

        /// <summary>
        /// Any company type other than Repairer or SalvageRecoverer counts as an insurer; a company
        /// without an options row throws instead of returning false.
        /// </summary>
        private bool IsInsurer(Guid companyId)
        {
            var query = new EntityQuery(typeof (AeeCompanyOptions), "COMPANY_FK = :companyId", new[] {"companyId"}, new object[] {companyId.ToByteArray()});
            var list = (EntityList<AeeCompanyOptions>) query.Execute(_persistence);
            if (list.Count == 0)
                throw new Exception("Unable to find the companyId: " + companyId);

            return list[0].CompanyType != CompanyTypeEnum.Repairer
                   && list[0].CompanyType != CompanyTypeEnum.SalvageRecoverer;
        }
    }
}
