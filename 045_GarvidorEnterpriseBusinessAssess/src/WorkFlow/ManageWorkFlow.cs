/*
 * Moves an assessment to its next workflow status according to a chosen WFRules record, saves it,
 * and then runs any configured follow-up step. Both ChangeStatus overloads take the same path.
 * They find the requesting user from the session, load the company, user and last-user model
 * tables into fields, pick the session for the work provider, and gather the source and target
 * company, definition and snapshot ids. They record the status-change events and then hand over to
 * ExecuteWorkFlowInsurance. That method may replace the rule with a passing high-priority audit
 * rule, rewrites status, event and authorisation data on the document, and may add a central queue
 * row. SaveAssessments then uploads the document and runs the rule's after-send hook. The model
 * tables and _sendToTrace are instance state written during ChangeStatus and read by the later
 * private steps, so those steps rely on ChangeStatus having run first on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Garvidor.Common.Configuration;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Business.SyreLia;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.CentralPersistance;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Architectural.WFAssignedTo.Core;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.NonCustomer;
using CommonTools;
using PelveVo;
using Garvidor.Enterprise.AXCentral.Entities;
using Garvidor.Enterprise.Features;
using Garvidor.Enterprise.Architectural.WorkFlowNet;

namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.WorkFlow
{
    /// <summary>
    /// Each instance is bound to the session id given to its constructor, and its fields carry
    /// state from one ChangeStatus call into the private steps it triggers.
    /// </summary>
    public class ManageWorkFlow
    {
        #region PROPERTIES

        /// <summary>
        /// Read from configuration on every access, defaulting to false. When true, "now"
        /// timestamps are built from UtcNow relabelled as Local kind instead of the local clock.
        /// </summary>
        public bool AlwaysSaveBranch
        {
            get
            {
                return ConfigManager.Get<bool>("AlwaysSaveBranch", false);
            }
        }

        /// <summary>
        /// The caller's session. It is used to resolve the requesting user and the status
        /// translations, it is the fallback session when the work provider has no licence, and it
        /// is passed to the after-change hook.
        /// </summary>
        private readonly Guid _mSessionId = Guid.Empty;

        private readonly Guid _defaultStatus = new Guid("ECF39767-40EA-4452-BFD8-6423A94B1AD3");

        /// <summary>
        /// Filled from the assessment's summary only by the XML overload of ChangeStatus. It is
        /// narrowed to ATS events in ExecuteWorkFlowInsurance and read in SaveAssessments, so
        /// without a refresh it keeps the value from the previous call on this instance.
        /// </summary>
        private bool _sendToTrace;

        /// <summary>
        /// These three tables are filled as out arguments by PackageWorkFlowNet.GetInfoForWFRules
        /// during ChangeStatus. ExecuteAuditRule passes them to the RuleEngine.
        /// </summary>
        private DataTable _companyModelTable;

        private DataTable _userModelTable;

        private DataTable _lastUserRequestedModelTable;
        #endregion PROPERTIES

        #region CONSTRUCTORS

        /// <summary>
        /// Initializes a new instance of the <see cref="ManageWorkFlow"/> class.
        /// </summary>
        /// <param name="sessionId">The session id.</param>
        public ManageWorkFlow(Guid sessionId)
        {
            // Stores the session that later database work and user lookup run under.
            _mSessionId = sessionId;
        }
        #endregion CONSTRUCTORS
        #region PUBLIC_METHODS_SECTION
        /// <summary>
        /// Gets the next workflow status and the current status description using the rules
        /// </summary>
        /// <returns>a bool indicating the operation success</returns>
        public bool ChangeStatus(string dataXml, Guid wfRulesId)
        {
            // Overload that takes the assessment as serialized XML; apart from the reconstruction
            // and the trace flag lookup it follows the same steps as the document overload.
            var assessmentToSave = new AssessmentDocument();
            string lastUserRequested;
            bool response;
            Guid requestedUserObid;
            AeeBusRole requestedUser;
            Guid sessionToUse;

            using (new PerformanceTesterCommon("ChangeStatus(string dataXml, Guid wfRulesId)"))
            {
                // Reconstruction works through a ref of the base EntityDocument type, so the
                // result is cast back; if it is not an AssessmentDocument the as cast yields null
                // and the next line throws.
                EntityDocument reconstructedDocument = assessmentToSave;
                XmlPersistence.ReconstructDocumentFromString(dataXml, ref reconstructedDocument);
                assessmentToSave = reconstructedDocument as AssessmentDocument;
                // Read before SetStatusAndEvent replaces the document's Events associations, so
                // this is the user of the previous request.
                lastUserRequested = GetLastUserRequested(assessmentToSave.Root);

                using (var aePersistence = new AEPersistence(_mSessionId))
                {
                    // The requesting user is dereferenced at once, so a session without a matching
                    // AeeBusRole ends the call with a NullReferenceException.
                    requestedUser = GetRequestedUser(this._mSessionId, aePersistence);
                    requestedUserObid = requestedUser.OBID;
                    Guid wfDefinitionId;
                    // The definition id written here stays inside this block; the id checked below
                    // comes from GetChangeStatusInformation.
                    PackageWorkFlowNet.GetInfoForWFRules(assessmentToSave.Root.WorkProvider.OBID, requestedUser.Login_Name, lastUserRequested, aePersistence, out wfDefinitionId, out _companyModelTable, out _userModelTable, out _lastUserRequestedModelTable);
                    // Decides whether the rest of the work runs under the caller's session or
                    // under a new data service session for the work provider's company.
                    sessionToUse = GetSessionToUse(assessmentToSave.Root.WorkProvider.Code, aePersistence);
                }

                using (new PerformanceTesterCommon("using (AEPersistence persistance = new AEPersistence(sessionTouse))"))
                {
                    Guid sourceCompanyId;
                    Guid targetCompanyId;
                    Guid wfDefinitionId;
                    Guid sourceSnapshotId;
                    WFRules wfRules;

                    using (var persistance = new AEPersistence(sessionToUse))
                    {
                        bool originalAssessmentIsRepairer;
                        bool createNewassessment;
                        Guid assessmentObidToSend, targetSnapShotId;

                        // Of these outputs, only the source and target company, the definition id
                        // and the source snapshot are passed on to ExecuteWorkFlowInsurance.
                        GetChangeStatusInformation(
                            assessmentToSave.Root.OBID,
                            requestedUserObid,
                            persistance,
                            out createNewassessment,
                            out originalAssessmentIsRepairer,
                            out sourceCompanyId,
                            out assessmentObidToSend,
                            out targetCompanyId,
                            out wfDefinitionId,
                            out sourceSnapshotId,
                            out targetSnapShotId,
                            out var requestedByCompanyId);

                        // Null when the rule id does not exist. Events are then not registered,
                        // and ExecuteWorkFlowInsurance later throws for the null rule.
                        wfRules = GetWfRule(wfRulesId, persistance);
                        // Se registran los eventos del cambio de estado en el estimate
                        if (wfRules != null && assessmentToSave.Root.DamageEstimate.Calculation.Count > 0)
                        {
                            // The event is tied to the first calculation of the damage estimate.
                            // Its date is the previous request date when the document already has
                            // Events, otherwise the current time chosen by AlwaysSaveBranch.
                            RegisterChangeStatusAssessmentEvents(assessmentToSave.Root.OBID,
                                assessmentToSave.Root.DamageEstimate.Calculation[0].OBID, assessmentToSave.Root.DamageEstimate.OBID,
                                wfRules.EventType.OBID,
                               assessmentToSave.Root.OID.BranchID,
                                assessmentToSave.Root.Events != null ? assessmentToSave.Root.Events.RequestedDate : (AlwaysSaveBranch ? DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Local) : DateTime.Now), persistance);
                        }

                        // The assessment id is passed as its byte array, the form every id
                        // parameter in this class uses in queries.
                        EntityList<AssessmentSummary> assessmentSummaryList = (EntityList<AssessmentSummary>)persistance.Search("ASSESSMENT_FK = :DocumentId", null, typeof(AssessmentSummary), new string[] { "DocumentId" }, new object[] { assessmentToSave.Root.OBID.ToByteArray() });

                        // With no summary row the trace flag keeps its earlier value. A null
                        // SendToTrace column counts as false.
                        if (assessmentSummaryList.Count > 0)
                        {
                            if (assessmentSummaryList[0].IsNull.SendToTrace)
                                _sendToTrace = false;
                            else
                                _sendToTrace = assessmentSummaryList[0].SendToTrace;
                        }

                    }

                    // We validate if there is a WFDEFINITION
                    if (wfDefinitionId == Guid.Empty)
                        throw new AssessmentStorageCommonException(
                                string.Format(
                                ConfigManager.Get<string>("WFDefinitionNotExist"), targetCompanyId));

                    // The target company is used here only for the error message; the upload
                    // itself goes through a session for the source company.
                    response = ExecuteWorkFlowInsurance(assessmentToSave, sourceCompanyId,
                        targetCompanyId, sourceSnapshotId, wfRules, requestedUser, wfDefinitionId);

                }
            }
            // False only when SaveAssessments could not get a session or the upload did not
            // succeed; other failures surface as exceptions.
            return response;
        }

        /// <summary>
        /// Checks whether the repairer is a non customer and, when it is not registered yet, queues a push notification and registers it
        /// </summary>
        /// <returns>an empty string when the non customer was registered, otherwise a description of the result</returns>
        public string ValidateNonCustomerNotification(Guid insurerId, Guid repairerId, string assessmentNumber, string claimReferenceNumber, string wan, Guid workProviderId)
        {
            // Returns "Isn't customer" when the repairer is not a non-customer BS, "Has
            // NonCustomer Entity" when a non-customer record already exists, and after a new
            // registration either an empty string or the insert failure text.
            string result = string.Empty;
            //SI NO ES CUSTOMER
            AssessmentUtilities utilities = new AssessmentUtilities();
            bool isBsNonCustomer = utilities.isNonCustomerBs(repairerId);
            result = "Isn't customer";
            if (isBsNonCustomer)
            {
                // VALIDAR NON CUSTOMER SME
                ManageNonCustomer mng = new ManageNonCustomer();
                Garvidor.Enterprise.Entities.NonCustomer nonCust;
                nonCust = mng.GetNonCustomer(insurerId, repairerId); ;
                result = "Has NonCustomer Entity";
                if (nonCust == null)
                {
                    // SI NO EXISTE NONCUSTOMER ENCOLAR PUSHNOTI
                    FeaturesByCompanyResolver featureResolver = new FeaturesByCompanyResolver();
                    // The push notification rule group is resolved for the insurer; its
                    // AeeRuleGroup is dereferenced when enqueuing without a null check.
                    RuleGroupFeatures ruleGroupFeatures = featureResolver.GetRuleGroupEntity(insurerId, "PushNotification", true);


                    var pushNoiConfig = new PushSubscriptor.PushNotification();
                    pushNoiConfig.WorkProviderId = workProviderId;
                    pushNoiConfig.CompanyId = insurerId;
                    pushNoiConfig.AssessmentNumber = assessmentNumber;
                    pushNoiConfig.ClaimReferenceNumber = claimReferenceNumber;
                    // The notification carries ids and reference numbers only, with an empty XML
                    // body and an unspecified system.
                    pushNoiConfig.RequestXmlBody = "";
                    pushNoiConfig.Wan = wan;
                    pushNoiConfig.System = SystemEnum.NotSpecified;

                    // The notification is queued before the insert, so it stays queued even when
                    // the insert then returns false.
                    PushSubscriptor.Enqueve(pushNoiConfig, ruleGroupFeatures.AeeRuleGroup.OBID);
                    // INSERTAR EN BASE NONCUSTOMER
                    bool resultNonCust = mng.InsertNonCustomer(insurerId, repairerId);
                    if (resultNonCust)
                        result = string.Empty;
                    else
                        result = "Insert Non Customer -> False";
                }
            }
            // An empty string is returned only when a new non-customer was inserted.
            return result;
        }

        /// <summary>
        /// Gets the next workflow status and the current status description using the rules
        /// </summary>
        /// <param name="docToSave">the assessment document</param>
        /// <returns>a bool indicating the operation success</returns>
        public bool ChangeStatus(AssessmentDocument docToSave, Guid wfRulesId)
        {
            // Overload for an already built document. Unlike the XML overload it does not read the
            // assessment summary, so _sendToTrace is not refreshed here.
            bool response;

            // Taken from the document before its Events are rewritten, as in the XML overload.
            var lastUserRequested = GetLastUserRequested(docToSave.Root);
            Guid requestedUserObid;
            AeeBusRole requestedUser;
            Guid wfDefinitionId;
            Guid sessionToUse;

            using (new PerformanceTesterCommon("AssessmentDocument docToSave, Guid wfRulesId)"))
            {
                using (var aePersistence = new AEPersistence(this._mSessionId))
                {
                    requestedUser = GetRequestedUser(this._mSessionId, aePersistence);
                    requestedUserObid = requestedUser.OBID;
                    // This call writes wfDefinitionId, but GetChangeStatusInformation below
                    // overwrites the same variable before it is checked.
                    PackageWorkFlowNet.GetInfoForWFRules(docToSave.Root.WorkProvider.OBID, requestedUser.Login_Name, lastUserRequested, aePersistence, out wfDefinitionId, out _companyModelTable, out _userModelTable, out _lastUserRequestedModelTable);
                    sessionToUse = GetSessionToUse(docToSave.Root.WorkProvider.Code, aePersistence);
                }

                using (new PerformanceTesterCommon("using (AEPersistence persistance = new AEPersistence(sessionTouse))"))
                {
                    Guid sourceCompanyId;
                    Guid targetCompanyId;
                    Guid sourceSnapshotId;
                    WFRules wfRules;

                    // All reads and event writes of this block run under the session chosen by
                    // GetSessionToUse.
                    using (var persistance = new AEPersistence(sessionToUse))
                    {
                        bool originalAssessmentIsRepairer;
                        bool createNewassessment;
                        Guid assessmentObidToSend, targetSnapShotId;

                        GetChangeStatusInformation(
                            docToSave.Root.OBID,
                            requestedUserObid,
                            persistance,
                            out createNewassessment,
                            out originalAssessmentIsRepairer,
                            out sourceCompanyId,
                            out assessmentObidToSend,
                            out targetCompanyId,
                            out wfDefinitionId,
                                out sourceSnapshotId,
                            out targetSnapShotId,
                            out var requestedByCompanyId);

                        wfRules = GetWfRule(wfRulesId, persistance);
                        // Se registran los eventos del cambio de estado en el estimate
                        if (wfRules != null && docToSave.Root.DamageEstimate.Calculation.Count > 0)
                        {
                            // Same event registration as the XML overload, except that the branch
                            // id is read from the document itself rather than from Root.OID.
                            RegisterChangeStatusAssessmentEvents(
                                docToSave.Root.OBID,
                                docToSave.Root.DamageEstimate.Calculation[0].OBID,
                                docToSave.Root.DamageEstimate.OBID,
                                wfRules.EventType.OBID,
                                docToSave.BranchID,
                                docToSave.Root.Events != null
                                    ? docToSave.Root.Events.RequestedDate
                                    : AlwaysSaveBranch ? DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Local) : DateTime.Now,
                                persistance);
                        }

                    }

                    // We validate if there is a WFDEFINITION
                    if (wfDefinitionId == Guid.Empty)
                        throw new AssessmentStorageCommonException(
                                string.Format(
                                ConfigManager.Get<string>("WFDefinitionNotExist"), targetCompanyId));

                    // The requested user, rule and definition id carry over into the audit rule
                    // evaluation and the save.
                    response = ExecuteWorkFlowInsurance(docToSave, sourceCompanyId,
                        targetCompanyId, sourceSnapshotId, wfRules, requestedUser, wfDefinitionId);
                }
            }
            return response;
        }
        /// <summary>
        /// Finds a company code and a pool (terminal id) for a company's default group; both
        /// outputs are empty strings when nothing matches or any error occurs.
        /// </summary>
        public void GetDefaultPoolByCompanyID(System.Guid vgdCompanyID,
                                              out string osCompanyCode,
                                              out string osPoolCode)
        {
            osCompanyCode = string.Empty;
            osPoolCode = string.Empty;

            StringBuilder sb = null;
            try
            {
                // Runs under a freshly generated session id rather than the instance session.
                using (AEPersistence aePersistence = new AEPersistence(Guid.NewGuid()))
                {
                    sb = new StringBuilder();
                    // The query joins the business role to its terminal, the master terminal list
                    // and the company options, keeping only roles whose ISDEFAULTGROUP column is
                    // set.
                    sb.AppendLine("SELECT MTI.TERMINALID, ACO.COMPANYCODE, ABR.DESCRIPTION "); ;
                    sb.AppendLine("FROM AEEBUSROLE ABR ");
                    sb.AppendLine("INNER JOIN TERMINALID TMI ON TMI.COMPANY_FK = ABR.COMPANY_FK AND TMI.OBID = ABR.TERMINALID_FK ");
                    sb.AppendLine("INNER JOIN MASTERLIST_TERMINALID MTI ON MTI.OBID = TMI.MASTERTERMINALID_FK ");
                    sb.AppendLine("INNER JOIN AEECOMPANYOPTIONS ACO ON ACO.COMPANY_FK = ABR.COMPANY_FK ");
                    sb.AppendLine("WHERE ABR.COMPANY_FK = :pCompanyID ");
                    sb.AppendLine("AND ABR.ISDEFAULTGROUP IS NOT NULL ");

                    var resultado = aePersistence.ExecuteQuery(sb.ToString(), new string[] { "pCompanyID" }, new object[] { vgdCompanyID.ToByteArray() });
                    if (resultado != null && resultado.Rows.Count > 0)
                    {
                        // With several matching rows the last one wins; for example with three
                        // rows the values come from index 2.
                        osCompanyCode = resultado.Rows[resultado.Rows.Count - 1]["COMPANYCODE"].ToString();
                        osPoolCode = resultado.Rows[resultado.Rows.Count - 1]["TERMINALID"].ToString();
                    }
                }
            }
            catch (Exception)
            {
                // Errors are swallowed and both outputs are reset to empty.
                osCompanyCode = string.Empty;
                osPoolCode = string.Empty;
            }
            finally
            {
                sb = null;
            }
        }

        #endregion PUBLIC_METHODS_SECTION

        /// <summary>
        /// Finds the business role of a session in two steps: the session history row, then the
        /// AeeBusRole with its Company association loaded.
        /// </summary>
        private static AeeBusRole GetRequestedUser(Guid sessionId, AEPersistence aePersistence)
        {
            Guid AeeBusRoleId = Guid.Empty;
            var Session = (EntityList<AeeSessionHistory>)aePersistence.Search("AeeSessionHistory.OBID=:sessionId",
                    string.Empty,
                    typeof(AeeSessionHistory),
                    new string[] { "AeeBusRole" },
                    new string[] { "sessionId" },
                    new object[] { sessionId.ToByteArray() });

            // Without a session history row the role id stays empty, and the second search runs
            // with that empty id.
            if (Session.Count > 0) AeeBusRoleId = Session[0].AeeBusRole.OBID;

            var resultado = (EntityList<AeeBusRole>)aePersistence.Search(
                    "AeeBusRole.OBID=: reqById",
                    string.Empty,
                    typeof(AeeBusRole),
                        new string[] { "Company" },
                        new string[] { "reqById" },
                        new object[] { AeeBusRoleId.ToByteArray() });

            // Null when no role matches; both ChangeStatus overloads read OBID from the result
            // without checking.
            return (resultado.Count > 0 ? resultado[0] : null);
        }

        /// <summary>
        /// Returns the session to use for the work provider's company data, as determined by
        /// PackageWorkFlowNet.DetermineIfWPHasWFD.
        /// </summary>
        private Guid GetSessionToUse(int workProviderCode, AEPersistence aePersistence)
        {
            Guid response;
            Guid companyId = Guid.Empty, sLicenseFK = Guid.Empty;
            string messageLog = null;

            PackageWorkFlowNet.DetermineIfWPHasWFD(workProviderCode, aePersistence, out companyId, out sLicenseFK, out messageLog);

            // Obtener Session Para Claim Or Insurance
            Guid newLogSession = Guid.Empty;
            LogonData logonData;

            // With no licence key the caller's session is reused; otherwise a new data service
            // session is opened for the company found.
            if (sLicenseFK == Guid.Empty)
                response = _mSessionId;
            else
            {
                using (new PerformanceTesterCommon("UserServices.CreateDataServiceSession"))
                {
                    var returns = UserServices.CreateDataServiceSession(companyId, out newLogSession, out logonData);

                    if (returns == ReturnCode.Successful && newLogSession != Guid.Empty)
                    {
                        response = newLogSession;
                    }
                    else
                    {
                        // A failed or empty session makes the whole status change fail here,
                        // before any event is registered.
                        throw new Exception("Conection for companyId not established");
                    }
                }
            }
            return response;
        }


        /// <summary>
        /// Thin wrapper over the PackageWorkFlowNet call of the same name that keeps the outputs
        /// under this class's names.
        /// </summary>
        private void GetChangeStatusInformation(Guid assesssmentObid,
                                            Guid requestedBy, AEPersistence aePersistence,
                                            out bool createNewAssessment,
                                            out bool originalAssessmentIsRepairer,
                                            out Guid sourceCompanyId, out Guid assessmentObidToSend,
                                            out Guid companyIdToSend, out Guid wfDefinitionId,
                                            out Guid sourceSnapShotId, out Guid targetSnapShotId, out Guid requestedByCompanyId)
        {

            // The package expects originalAssessmentIsRepairer before createNewAssessment, the
            // reverse of this wrapper's parameter order, so the arguments are passed crosswise.
            PackageWorkFlowNet.GetChangeStatusInformation(assesssmentObid, requestedBy, aePersistence,
                                                    out originalAssessmentIsRepairer,
                                                    out createNewAssessment,
                                                    out sourceCompanyId, out assessmentObidToSend,
                                                    out  companyIdToSend, out wfDefinitionId,
                                                    out  sourceSnapShotId, out  targetSnapShotId,
                                                    out  requestedByCompanyId);
        }

        /// <summary>
        /// Loads one rule with its EventType, SourceStatus, TargetStatus and DefaultPool
        /// associations, which later steps read; returns null when the id is unknown.
        /// </summary>
        private WFRules GetWfRule(Guid wfRuleId, AEPersistence aePersistence)
        {
            var wfRules = (EntityList<WFRules>)aePersistence.Search(
                   "WFRules.OBID=:obid",
                   string.Empty,
                   typeof(WFRules),
                        new string[] { "EventType", "SourceStatus", "TargetStatus", "DefaultPool" },
                        new string[] { "obid" },
                        new object[] { wfRuleId.ToByteArray() });

            return (wfRules.Count > 0 ? wfRules[0] : null);
        }

        /// <summary>
        /// Returns the translated text for a status within a definition, or an empty string when
        /// none exists. It opens its own persistence on the instance session.
        /// </summary>
        private string GetStatusDescription(Guid wfDefinitionId, Guid wfStatusId)
        {
            EntityList<WFStatusTransLation> wFStatusTransLation;
            using (var persistance = new AEPersistence(_mSessionId))
            {
                wFStatusTransLation = (EntityList<WFStatusTransLation>)persistance.Search(
                    "WFDEFINITION_FK =: wfObid AND WFSTATUS_FK =: wfStatusId",
                    "",
                    typeof(WFStatusTransLation),
                    new string[] { "wfObid", "wfStatusId" },
                    new object[] { wfDefinitionId.ToByteArray(), wfStatusId.ToByteArray() });
            }

            return wFStatusTransLation.Count > 0 ? wFStatusTransLation[0].Translate : string.Empty;
        }

        /// <summary>
        /// Carries out the transition: it selects the effective rule, updates the document, applies
        /// the config-driven supplementary and authorised handling, and then saves.
        /// </summary>
        private bool ExecuteWorkFlowInsurance(AssessmentDocument assessmentToSave, Guid sourceCompanyId, Guid targetCompanyId,
                                            Guid sourceSnapShotId, WFRules wfRules, AeeBusRole aeeBusRolerequested, Guid wfDefinitionId)
        {
            bool response;
            using (new PerformanceTesterCommon("ExecuteWorkFlowInsurance"))
            {
                // A null rule is reported with the same missing-definition message used for an
                // empty definition id.
                if (wfRules == null)
                    throw new AssessmentStorageCommonException(
                        string.Format(ConfigManager.Get<string>("WFDefinitionNotExist"), targetCompanyId));
                try
                {
                    // The returned rule may be an audit rule that replaces the one requested, and
                    // all later code checks its event type code.
                    var eventTypeNew = SetStatusAndEvent(assessmentToSave, wfRules, aeeBusRolerequested, wfDefinitionId);
                    //LLENAR RO_VALUE
                    string codeEventTypeOfList = ConfigManager.Get<string>("WorkFlow.SupplementaryCodes");
                    string[] codesEventType = null;
                    List<string> supplementaryCodes = null;
                    if (!string.IsNullOrEmpty(codeEventTypeOfList))
                        codesEventType = codeEventTypeOfList.Split(new[] {
                                    ","
                                }, StringSplitOptions.RemoveEmptyEntries);

                    // With the setting missing the list is empty, so no event matches and the
                    // conversion factor is left alone.
                    supplementaryCodes = new List<string>(codesEventType ?? new string[0]);

                    if (supplementaryCodes.Contains(eventTypeNew.EventType.Code))
                    {
                        if (assessmentToSave.Root.DamageEstimate != null)
                        {
                            FeaturesByCompanyResolver featuresResolver = new FeaturesByCompanyResolver();
                            FeaturesByCompany featureConvFactor = featuresResolver.GetFeatureByCompany(
                                        sourceCompanyId,
                                        "RoValueUseForConvFactor",
                                        true);

                            double dblConvFactor = 1;
                            if (featureConvFactor != null && !string.IsNullOrEmpty(featureConvFactor.CustomData))
                                dblConvFactor = double.Parse(featureConvFactor.CustomData);

                            assessmentToSave.Root.DamageEstimate.ConvFac = dblConvFactor;
                        }
                    }


                    // The authorised code list falls back to AUT and ATS when this setting is
                    // empty or missing.
                    codeEventTypeOfList = ConfigManager.Get<string>("WorkFlow.AuthorizedCodes");
                    supplementaryCodes = null;
                    if (!string.IsNullOrEmpty(codeEventTypeOfList))
                    {
                        codesEventType = codeEventTypeOfList.Split(new[] {
                                    ","
                                }, StringSplitOptions.RemoveEmptyEntries);
                    }
                    else
                    {
                        codesEventType = new[] { "AUT", "ATS" };
                    }
                    supplementaryCodes = new List<string>(codesEventType);
                    if (supplementaryCodes.Contains(eventTypeNew.EventType.Code))
                    {
                        // An authorising event stamps the date, user name and user on the document
                        // before it is saved.
                        assessmentToSave.Root.Authorisation.AuthorisationDate = AlwaysSaveBranch ? DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Local) : DateTime.Now;
                        assessmentToSave.Root.AssessmentTag.AuthorisingUserName = aeeBusRolerequested.Login_Name;
                        assessmentToSave.Root.AssessmentTag.AuthorisingUser = aeeBusRolerequested;


                        // Encolado para Short Hibrid
                        FeaturesByCompanyResolver featuresResolver = new FeaturesByCompanyResolver();
                        FeaturesByCompany featureUseCentralQueue = featuresResolver.GetFeatureByCompany(
                                    sourceCompanyId,
                                    "UseCentralQueue",
                                    true);

                        bool blnUseCentralQueue = false;
                        if (featureUseCentralQueue != null && !string.IsNullOrEmpty(featureUseCentralQueue.CustomData))
                            blnUseCentralQueue = bool.Parse(featureUseCentralQueue.CustomData);


                        // This list is checked only inside the authorised branch, so a central
                        // queue row needs the event code in both lists and the company feature
                        // enabled.
                        ConfigManager.TryGet<string>("WorkFlow.CentralAuthorizedCodes", out codeEventTypeOfList);
                        supplementaryCodes = null;
                        if (!string.IsNullOrEmpty(codeEventTypeOfList))
                            codesEventType = codeEventTypeOfList.Split(new[] {
                                    ","
                                }, StringSplitOptions.RemoveEmptyEntries);
                        else
                            codesEventType = new[] { "AUT", "ATS" };

                        supplementaryCodes = new List<string>(codesEventType);




                        if (blnUseCentralQueue && supplementaryCodes.Contains(eventTypeNew.EventType.Code))
                        {
                            using (var centralPersistace = new CentralPersistance.CentralPersistance())
                            {
                                EntityList<CentralQueue> pendings = (EntityList<CentralQueue>)centralPersistace.Search("", "", typeof(CentralQueue));
                                CentralQueue newPending = new CentralQueue();
                                // The row is committed at once on the central store, before the
                                // assessment is saved, so a later save failure does not remove it.
                                newPending.CreatedDate = DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Local);
                                newPending.Assessment_FK = assessmentToSave.Root.OBID;
                                newPending.Processed = false;
                                newPending.User_FK = assessmentToSave.Root.AssessmentTag.AuthorisingUser.OBID;
                                centralPersistace.SaveEntity(newPending);
                                centralPersistace.Commit();
                            }

                        }
                    }

                    // Trace status is updated after the save only when it was already requested
                    // and the effective event is ATS.
                    _sendToTrace = _sendToTrace && eventTypeNew.EventType.Code == "ATS";

                    // The event rule supplies the assignment flag and target, while
                    // ValidateRequestedBy still comes from the rule originally requested. The new
                    // snapshot id is discarded.
                    response = SaveAssessments(assessmentToSave, sourceCompanyId, sourceSnapShotId, eventTypeNew, eventTypeNew.NewAssign,
                         wfRules.ValidateRequestedBy, aeeBusRolerequested, out var newSnapshotId);
                }
                catch (Exception ex)
                {
                    // Every failure in the block, including the parse and queue errors above, is
                    // rethrown as an AssessmentStorageCommonException.
                    throw new AssessmentStorageCommonException(ex);
                }
            }
            return response;
        }


        /// <summary>
        /// Picks the effective rule and writes its target status, translated description and event
        /// type onto the document, together with the requesting user and a new request time.
        /// </summary>
        private WFRules SetStatusAndEvent(AssessmentDocument assessmentToSave, WFRules wfRules, AeeBusRole aeeBusRolerequested, Guid wfDefinitionId)
        {
            var wfRulesForEvent = SetAuditStatus(assessmentToSave, wfDefinitionId, wfRules, aeeBusRolerequested);

            var statusDescription = GetStatusDescription(wfDefinitionId, wfRulesForEvent.TargetStatus.OBID);

            assessmentToSave.Root.StatusDescription = statusDescription;
            // The old WFStatus association is deleted before the new one is added, so the document
            // carries a single status link.
            if (assessmentToSave.Root.Authorisation.WFStatus != null)
                assessmentToSave.Root.Authorisation.WFStatus.Delete();
            assessmentToSave.Root.Authorisation.AddAssociated("WFStatus", wfRulesForEvent.TargetStatus);
            // Existing Events keep their row and only swap their role and event type links; a
            // document without Events gets a new Events entity.
            if (assessmentToSave.Root.Events != null)
            {
                assessmentToSave.Root.Events.AeeBusRole.Delete();
                assessmentToSave.Root.Events.EventType.Delete();

            }
            else
            {
                var eventL = new Garvidor.Enterprise.Entities.Events();
                assessmentToSave.Root.AddAssociated("Events", eventL);
            }
            assessmentToSave.Root.Events.AddAssociated(
                "AeeBusRole", aeeBusRolerequested);
            assessmentToSave.Root.Events.AddAssociated(
                "EventType", wfRulesForEvent.EventType);
            assessmentToSave.Root.Events.RequestedBy = aeeBusRolerequested.Login_Name;
            // Always UtcNow labelled Local, whatever the AlwaysSaveBranch setting.
            assessmentToSave.Root.Events.RequestedDate = DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Local);

            return wfRulesForEvent;
        }

        /// <summary>
        /// Returns the rule to act on: a matching audit rule when one applies, otherwise the
        /// original. In both cases it is reloaded by OID through a default-session persistence.
        /// </summary>
        private WFRules SetAuditStatus(AssessmentDocument assessmentToSave, Guid wfDefinitionId, WFRules originalWfRule, AeeBusRole aeeBusRolerequested)
        {

            var lstAudits = GetAuditRules(wfDefinitionId, originalWfRule);

            // Audit rules are evaluated only when at least one exists for the status the original
            // rule leads to.
            WFRules wfRulesAudit = (lstAudits.Count > 0) ? GetAuditWfRules(assessmentToSave, lstAudits, originalWfRule, aeeBusRolerequested) : originalWfRule;

            WFRules wfRulesForEvent;
            using (var persistance = new AEPersistence())
            {
                wfRulesForEvent = (WFRules)persistance.Find(wfRulesAudit.OID, typeof(WFRules), true);
            }

            return wfRulesForEvent;
        }

        /// <summary>
        /// Scans in the order given by GetAuditRules and returns the first HighPriority rule whose
        /// rule set passes. Other rule types are skipped, and the original rule is returned when
        /// none passes.
        /// </summary>
        private WFRules GetAuditWfRules(AssessmentDocument assessmentToSave, IEnumerable<WFRules> lstAuditWfRules, WFRules originalWfRule, AeeBusRole aeeBusRolerequested)
        {
            WFRules wfRuleToApply = originalWfRule;

            foreach (var wfRuleForAudit in lstAuditWfRules)
            {
                if (wfRuleForAudit.AeeRuleSet.RuleType != RulesTypeEnum.HighPriority)
                    continue;

                if (ExecuteAuditRule(assessmentToSave, wfRuleForAudit.AeeRuleSet, aeeBusRolerequested))
                    return wfRuleForAudit;
            }

            return wfRuleToApply;
        }

        /// <summary>
        /// Returns the rules that start from the original rule's target status in the same
        /// definition, are not flagged for the selected list (a null flag counts as 0) and have a
        /// rule set attached.
        /// </summary>
        private EntityList<WFRules> GetAuditRules(Guid wfDefinitionId, WFRules originalWfRule)
        {
            EntityList<WFRules> retList;
            using (var persistance = new AEPersistence())
            {
                var query = new EntityQuery(typeof(WFRules),
                    "WFRules.WFDEFINITION_FK=:wfDefinition AND WFRules.SOURCESTATUS_FK=:sourceStatus AND NVL(WFRules.DISPLAYINSELECTEDLIST,0) = 0 AND WFRules.AEERULESET_FK IS NOT NULL",
                    new[] { "wfDefinition", "sourceStatus" },
                    new object[] { wfDefinitionId.ToByteArray(), originalWfRule.TargetStatus.OBID.ToByteArray() });

                // The rule set is loaded down to its groups, rules and passed results, so the rule
                // engine gets the rule tree from this query; the results are ordered by rule
                // sequence.
                query.AddAssociation(new QueryAssociation(typeof(WFRules), null, "EventType", "EVT"));

                query.AddAssociation(new QueryAssociation(typeof(WFRules), null, "AeeRuleSet", "ARS"));
                query.AddAssociation(new QueryAssociation(typeof(AeeRuleSet), "ARS", "RuleSetGroup", "RSG"));
                query.AddAssociation(new QueryAssociation(typeof(RuleSetGroup), "RSG", "AeeRuleGroup", "AERG"));
                query.AddAssociation(new QueryAssociation(typeof(AeeRuleGroup), "AERG", "AeeRule", "AER"));
                query.AddAssociation(new QueryAssociation(typeof(AeeRuleGroup), "AERG", "RuleResultPassed", "RRP"));
                query.OrderBy = "AER.Sequence";
                retList = (EntityList<WFRules>)query.Execute(persistance);
            }
            return retList;
        }

        /// <summary>
        /// Runs a rule set against a copy of the assessment and returns whether it passed; a null
        /// rule set counts as not passed.
        /// </summary>
        private bool ExecuteAuditRule(AssessmentDocument assessmentToSave, AeeRuleSet ruleSet, AeeBusRole aeeBusRolerequested)
        {
            bool retVal = false;

            if (ruleSet == null)
                return retVal;

            // Create Document to avoid modify assessment
            AssessmentDocument assesmentTempDoc = new AssessmentDocument();
            // The deep copy lets the rule engine work without touching the document that is later
            // saved; ResetNullFKs is the copy mode used.
            assesmentTempDoc.DeepCopyFrom(assessmentToSave, DeepCopyFlags.ResetNullFKs);

            RuleEngine ruleEngine;
            using (var persistance = new AEPersistence())
            {
                // The engine gets the model tables that ChangeStatus loaded, so they must already
                // be filled.
                ruleEngine = new RuleEngine(assesmentTempDoc.Root as Assessment, _companyModelTable,
                    _userModelTable, _lastUserRequestedModelTable, aeeBusRolerequested,
                    persistance);
                retVal = ruleEngine.ApplyAeeRuleToWfRules(ruleSet, true);
            }
            return retVal;
        }

        /// <summary>
        /// Opens a session for the source company, uploads the document, and on success runs the
        /// trace update and the after-change hook. It returns true only when all of these complete.
        /// </summary>
        private bool SaveAssessments(AssessmentDocument assessment, Guid companyId,
                                        Guid snapShotId,
                                        WFRules wfRules, bool newAssign, bool applyAuditCheck,
                                        AeeBusRole aeeBusRolerequested, out Guid newSnapshotId)
        {
            bool response = false;
            newSnapshotId = Guid.Empty;

            Guid sessionGuid = Guid.Empty;
            Guid poolId = Guid.Empty;

            using (new PerformanceTesterCommon("SaveAssessments"))
            {
                // A null document skips everything and returns false.
                if (assessment != null)
                    response = GetSessionsId(companyId, out sessionGuid);

                if (response)
                {
                    response = false;

                    using (new PerformanceTesterCommon("Saveassessment"))
                    {
                        if (newAssign)
                            poolId = GetPoolId(assessment.Root, wfRules, aeeBusRolerequested.OBID, sessionGuid);

                        // saveWorkFlow
                        var saveAssWs = new Save.WorkFlowSaveAssessment();
                        saveAssWs.ApplyAuditChek = applyAuditCheck;
                        saveAssWs.HasNewAssign = newAssign;
                        saveAssWs.AssignTo = poolId;


                        ReturnCode returnCode = SaveAssessment(assessment,
                            sessionGuid, snapShotId, saveAssWs, out newSnapshotId);


                        if (returnCode == ReturnCode.Successful)
                        {
                            try
                            {
                                if (_sendToTrace)
                                {
                                    using (AEPersistence aePersistence = new AEPersistence())
                                    {
                                        // The numeric status 2 is passed on to PackageWorkFlowNet
                                        // unchanged.
                                        PackageWorkFlowNet.UpdatetracestatusForSup(assessment.Root.OBID, 2,
                                            aePersistence);
                                    }
                                }

                                // The hook's boolean result is ignored; the save counts as done
                                // once the hook returns without throwing.
                                ExecuteAfterChange(assessment.Root, wfRules, aeeBusRolerequested.OBID);
                                response = true;
                            }
                            catch (Exception ex)
                            {
                                // Rethrown as a plain Exception carrying only the message, so the
                                // original type and stack trace are not kept.
                                throw new Exception(ex.Message);
                            }

                        }
                    }
                }
            }
            return response;
        }

        /// <summary>
        /// Opens a data service session for the company; success needs both a Successful code and a
        /// non-empty session id.
        /// </summary>
        private bool GetSessionsId(Guid companyId, out Guid sessionId)
        {
            bool success = false;

            LogonData logonData;
            var returnValue = UserServices.CreateDataServiceSession(companyId, out sessionId, out logonData);

            if (returnValue == ReturnCode.Successful && sessionId != Guid.Empty)
                success = true;

            return success;
        }

        private ReturnCode SaveAssessment(AssessmentDocument assessmentDocument, Guid sessionId,
                                        Guid snapShotId, Save.WorkFlowSaveAssessment workFlowSaveAssessmentObject,
                                        out Guid newSnapshotId)
        {
            string sasedNumber;
            // Uploads the document as a Create with the SaveAssessment option under the given
            // session and snapshot. The saved number and lock detail are discarded, leaving only
            // the return code and the new snapshot id.
            ReturnCode returnedValue = workFlowSaveAssessmentObject.UploadAssessmentManualCommit(
                assessmentDocument,
                AssessmentUploadType.Create,
                AssessmentUploadOption.SaveAssessment,
                sessionId,
                snapShotId,
                out newSnapshotId,
                out sasedNumber,
                out var lockDetail);
            return returnedValue;
        }

        /// <summary>
        /// Resolves the pool in one of three ways. Without a default pool, the class named in
        /// PoolIdFunction picks it. With a default pool and a non-empty PoolIdFunction, that class
        /// picks it, given the company and default pool. Otherwise the default pool's id is
        /// returned.
        /// </summary>
        private Guid GetPoolId(Assessment assessment, WFRules wfRules, AEPersistence persistance, Guid sessionUser)
        {
            if (wfRules.DefaultPool == null)
            {
                // The type is looked up by name ignoring case and without throwing. An unknown
                // name gives null, and Activator.CreateInstance then throws.
                Type wfAssignToFunc = Type.GetType((wfRules.PoolIdFunction), false, true);
                IWFAssignedToBase WfAssignedTo = (IWFAssignedToBase)Activator.CreateInstance(wfAssignToFunc);
                WfAssignedTo.WorkProviderCode = assessment.WorkProvider.Code;
                WfAssignedTo.Assessment = assessment;
                WfAssignedTo.SessionUser = sessionUser;
                WfAssignedTo.AePersistence = persistance;
                return WfAssignedTo.GetPool();
            }
            else
            {
                if (!wfRules.IsNull.PoolIdFunction)
                {
                    if (!string.IsNullOrEmpty(wfRules.PoolIdFunction))
                    {
                        Type wfAssignToFunc = Type.GetType((wfRules.PoolIdFunction), false, true);
                        IWFAssignedToBase WfAssignedTo =
                            (IWFAssignedToBase)Activator.CreateInstance(wfAssignToFunc);
                        WfAssignedTo.WorkProviderCode = assessment.WorkProvider.Code;
                        WfAssignedTo.Assessment = assessment;
                        WfAssignedTo.SessionUser = sessionUser;
                        WfAssignedTo.AePersistence = persistance;
                        WfAssignedTo.ComapanyId = assessment.Owner.OBID;
                        WfAssignedTo.AssignedTo = wfRules.DefaultPool.OBID;
                        return WfAssignedTo.GetPool();
                    }
                }

                // Reached when a default pool exists and PoolIdFunction is null or empty.
                return wfRules.DefaultPool.OBID;
            }
        }

        /// <summary>
        /// Same three-way choice as the overload above, but it opens its own persistence on the
        /// company session and disposes it in the finally block.
        /// </summary>
        private Guid GetPoolId(Assessment assessment, WFRules wfRules, Guid sessionUser, Guid CompanySession)
        {
            // Created outside the try, so the finally block disposes it on every path, including
            // exceptions from the assigned-to object.
            AEPersistence persistance = new AEPersistence(CompanySession);

            try
            {
                if (wfRules.DefaultPool == null)
                {
                    Type wfAssignToFunc = Type.GetType((wfRules.PoolIdFunction), false, true);
                    IWFAssignedToBase WfAssignedTo = (IWFAssignedToBase)Activator.CreateInstance(wfAssignToFunc);
                    WfAssignedTo.WorkProviderCode = assessment.WorkProvider.Code;
                    WfAssignedTo.Assessment = assessment;
                    WfAssignedTo.SessionUser = sessionUser;
                    WfAssignedTo.AePersistence = persistance;
                    return WfAssignedTo.GetPool();
                }
                else
                {
                    if (!wfRules.IsNull.PoolIdFunction)
                    {
                        if (!string.IsNullOrEmpty(wfRules.PoolIdFunction))
                        {
                            Type wfAssignToFunc = Type.GetType((wfRules.PoolIdFunction), false, true);
                            IWFAssignedToBase WfAssignedTo =
                                (IWFAssignedToBase)Activator.CreateInstance(wfAssignToFunc);
                            WfAssignedTo.WorkProviderCode = assessment.WorkProvider.Code;
                            WfAssignedTo.Assessment = assessment;
                            WfAssignedTo.SessionUser = sessionUser;
                            WfAssignedTo.AePersistence = persistance;
                            WfAssignedTo.ComapanyId = assessment.Owner.OBID;
                            WfAssignedTo.AssignedTo = wfRules.DefaultPool.OBID;
                            return WfAssignedTo.GetPool();
                        }
                    }

                    return wfRules.DefaultPool.OBID;
                }
            }
            finally
            {
                if (persistance != null)
                    persistance.Dispose();
            }
        }

        /// <summary>
        /// Forwards to PackageWorkFlowNet.UpdateAssessmentEvents and wraps any failure in an
        /// AssessmentStorageCommonException.
        /// </summary>
        private void RegisterChangeStatusAssessmentEvents(Guid assessmentId,
                                                                Guid calculationId, Guid damageEstimateId,
                                                                Guid eventTypeId,
                                                                int branchId, DateTime requestedDate,
                                                                AEPersistence aePersistance)
        {
            try
            {
                PackageWorkFlowNet.UpdateAssessmentEvents(
                                                    assessmentId, calculationId, damageEstimateId,
                                                    eventTypeId, branchId, requestedDate, aePersistance);

            }
            catch (Exception ex)
            {
                throw new AssessmentStorageCommonException(ex);
            }
        }

        /// <summary>
        /// Returns the login name of the role on the assessment's Events, or an empty string when
        /// Events, the role or its login name is missing.
        /// </summary>
        private string GetLastUserRequested(Assessment assessment)
        {

            if (assessment.Events != null)
                if (assessment.Events.AeeBusRole != null)
                    if (!assessment.Events.AeeBusRole.IsNull.Login_Name)
                        return assessment.Events.AeeBusRole.Login_Name;

            return string.Empty;

        }

        /// <summary>
        /// Runs the rule's after-send class when FuntionAfterSend names one, and returns false when
        /// it does not.
        /// </summary>
        private bool ExecuteAfterChange(Assessment assessment, WFRules wfRules, Guid sessionUser)
        {
            bool xresult = false;
            using (var aePersistence = new AEPersistence())
            {
                if (!wfRules.IsNull.FuntionAfterSend)
                {
                    if (!string.IsNullOrEmpty(wfRules.FuntionAfterSend))
                    {
                        Type wfAfterChangeFunc = Type.GetType((wfRules.FuntionAfterSend), false, true);
                        IWFAfterChange WfAfterChange = (IWFAfterChange)Activator.CreateInstance(wfAfterChangeFunc);
                        WfAfterChange.WorkProviderCode = assessment.WorkProvider.Code;
                        WfAfterChange.Assessment = assessment;
                        // The instance session goes to SessionUser, while SessionToUse gets the id
                        // passed in, which SaveAssessments supplies as the requesting user's OBID.
                        WfAfterChange.SessionUser = _mSessionId;
                        WfAfterChange.SessionToUse = sessionUser;
                        WfAfterChange.AePersistence = aePersistence;

                        // The hook runs inside this using block, so the persistence it receives is
                        // disposed as soon as it returns.
                        xresult = WfAfterChange.ExecuteProcess();
                    }
                }

            }

            return xresult;
        }

    }
}
