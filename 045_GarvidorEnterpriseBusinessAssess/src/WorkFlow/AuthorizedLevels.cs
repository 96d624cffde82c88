using System;
using System.Collections.Generic;
using System.Data;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Logging;
using Garvidor.Common.Persistence;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Architectural.WorkFlowNet;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.Save;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Common.Constants;
using Garvidor.Enterprise.CentralPersistance;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.WorkFlow {
    /// <summary>
    /// This class contains the logic to set the authorized levels / approval status, validating the authorized levels rule
    /// according to the amount of the estimate.
    /// </summary>
    public class AuthorizedLevels {

        private AuthorizedLevelEvaluator sEvaluator;

        /// <summary>
        /// This function gets the authorized levels for the document that has been uploaded.
        /// </summary>
        /// <param name="dataXml">Document that has been uploaded</param>
        /// <returns>
        /// The authorized level that matches the ammount of the estimate
        /// </returns>
        public AeeRule GetAuthorizedLevelsRule(string dataXml) {

            AssessmentDocument assessmentDocument = RestoreAssessmentDocument(dataXml);
            return GetAuthorizedLevelsRule(assessmentDocument);

        }

        /// <summary>
        /// This function gets the authorized levels for the document that has been uploaded.
        /// </summary>
        /// <param name="assessmentDocument">Document that has been uploaded</param>
        /// <returns>
        /// The authorized level that matches the ammount of the estimate
        /// </returns>
        public AeeRule GetAuthorizedLevelsRule(AssessmentDocument assessmentDocument) {
            List<AeeRuleGroup> ruleGroups = GetRuleGroups(assessmentDocument.Root.WorkProvider.OBID);
            AeeRule ruleToApprove = null;

            SetupEvaluator(assessmentDocument);

            foreach (AeeRuleGroup grup in ruleGroups) {
                foreach (AeeRule rule in grup.AeeRule) {
	                if (ValidateRule(rule)) {
                        ruleToApprove = rule;
                        break;
                    }
                }
                if (ruleToApprove != null) {
                    break;
                }
            }

            return ruleToApprove;
        }

        /// <summary>
        /// This function changes the status on the Document that has been uploaded based on if it has been authorized or not.
        /// </summary>
        /// <param name="sessionId">This session belongs to the AE session</param>
        /// <param name="dataXml">Document that has been uploaded</param>
        /// <param name="isAuthorized">This parameter tells whether the document has been authorized or not</param>
        /// <returns>
        /// true if the document can be uploaded, or false if not.
        /// </returns>
        public bool ChangeStatus(Guid sessionId, string dataXml, bool isAuthorized) {
            try {

                AssessmentDocument assessmentDocument = RestoreAssessmentDocument(dataXml);

                AeeRule rule = GetAuthorizedLevelsRule(assessmentDocument);
                List<AeeRuleGroup> ruleGroups = GetRuleGroups(((Assessment)(assessmentDocument.Root)).WorkProvider.OBID);

                AuthorisationStatusEnum authorisationStatusEnum;
                AeeBusRole assignedTo;

                AeeBusRole userRequested = GetAeeBusRoleRequested(sessionId);

                GetNextStatusAndAssigendUser(sessionId, assessmentDocument.Root as Assessment, ruleGroups, rule, isAuthorized, userRequested, out authorisationStatusEnum, out assignedTo);

                GetAvailablesEvents getAvailablesEvents = new GetAvailablesEvents();
                EventType eventType;

                if (isAuthorized)
                    eventType = getAvailablesEvents.GetEventType(sessionId, "APV");
                else
                    eventType = getAvailablesEvents.GetEventType(sessionId, "NPV");

                SetStatusAndEvent(assessmentDocument, userRequested, eventType);

                Guid snapshotId = GetSnapshotId(sessionId, assessmentDocument.Root as Assessment);
                assessmentDocument.Root.Authorisation.AuthorisationStatus = authorisationStatusEnum;

                if(authorisationStatusEnum == AuthorisationStatusEnum.NeedsManagerApproval)
                    assessmentDocument.Root.AssessmentTag.AuthorisingUser = userRequested;

                string markupForConversion;
                LockDetails lockDetails;

                SaveNewVersionBase newVersionSaver = new SaveNewVersionBase();
                Guid completeAssessmentSnapshotIdSaved;

                newVersionSaver.UploadAssessment(assessmentDocument, AssessmentUploadType.RegularEstimate, AssessmentUploadOption.KeepParkedStatus, sessionId, snapshotId, out completeAssessmentSnapshotIdSaved, out markupForConversion, out lockDetails);

                OID assessmentObid;

                using (AEPersistence persistence = new AEPersistence(sessionId)) {
                    assessmentObid = DocumentCommands.GetCompositeKeyForSnapshotId(completeAssessmentSnapshotIdSaved, persistence);
                    if (assignedTo != null)
                        DocumentCommands.UpdateAssessmentSummaryAssociated(assessmentObid.OBID, "AssignedTo", assignedTo.OBID, persistence);
                    DocumentCommands.UpdateSnapshotAssessmentSummaryAttribute(completeAssessmentSnapshotIdSaved, "AuthorisationStatus", authorisationStatusEnum, persistence);
                    DocumentCommands.ReleaseLock(assessmentObid.OBID, sessionId, persistence);
                    DocumentCommands.UpdateParkedAssessment(completeAssessmentSnapshotIdSaved, 0, persistence);
                }

                return true;

            } catch (Exception ex) {
                throw new Exception(ex.Message);
            }

        }

        /// <summary>
        /// This function gets the rule groups according to the Work Provider
        /// </summary>
        /// <param name="workProviderObid">This is the work provider that has been related to the document uploaded</param>
        /// <returns>
        /// a list with the rule groups
        /// </returns>
        private List<AeeRuleGroup> GetRuleGroups(Guid workProviderObid) {
            List<AeeRuleGroup> ruleGroups = new List<AeeRuleGroup>();
            string workProviderString = DataConversions.ConvertGuidToOracleRaw(workProviderObid);
            workProviderString = workProviderString.ToUpper();

            using (AEPersistence persistence = new AEPersistence()) {
                EntityQuery query = new EntityQuery(typeof(AeeRuleSet), "WORKPROVIDER_FK = :DataKeyParam " +
                                                                      " AND RULETYPE_FK=" + (int)RulesTypeEnum.AuthorisationRule, new string[] { "DataKeyParam" }, new object[] { workProviderString });

                query.AddAssociation(new QueryAssociation(typeof(AeeRuleSet), null, "RuleSetGroup", "RSG"));
                query.AddAssociation(new QueryAssociation(typeof(RuleSetGroup), "RSG", "AeeRuleGroup", "AERG"));
                query.AddAssociation(new QueryAssociation(typeof(AeeRuleGroup), "AERG", "AeeRule", "AER"));

                query.OrderBy = "AER.Sequence";

                EntityList ruleSetList = query.Execute(persistence);

                foreach (AeeRuleSet ruleSet in ruleSetList) {
                    EntityList ruleSetGroup = ruleSet.RuleSetGroup;
                    foreach (RuleSetGroup ruleSetsInGroup in ruleSetGroup) {
                        ruleGroups.Add(ruleSetsInGroup.AeeRuleGroup);
                    }
                }
                return ruleGroups;
            }

        }

        /// <summary>
        /// This function validates the authorisation rule 
        /// </summary>
        /// <param name="rule">This is the rule that will be validated</param>
        /// <returns>
        /// true if the rule has been successfully evaluated, or false if not.
        /// </returns>
        private bool ValidateRule(AeeRule rule) {
            return sEvaluator.ProcessValidation(rule.Expression, Type.GetType(rule.VariableType));
        }

        /// <summary>
        /// Create an evaluator object and set the root parameters
        /// </summary>
        private void SetupEvaluator(AssessmentDocument doc) {
            DocumentRuleParameter p1 = new DocumentRuleParameter("$Document", doc, Guid.Empty);
          
            p1.EvaluationMode = EntityParameter.EvaluationModeEnum.Module;
            sEvaluator = new AuthorizedLevelEvaluator();
            sEvaluator.PreProcessor = "$Root=$ClaimDocument.Root";
            sEvaluator.AddParameter(p1);
            sEvaluator.AddProcessor(new EntityListProcessor("EntityList"));

        }
        /// <summary>
        /// This function rebuilds the document using the DataXML string 
        /// </summary>
        /// <param name="dataXml">Document that has been uploaded in string format</param>
        /// <returns>
        /// document that has been rebuilt
        /// </returns>
        private AssessmentDocument RestoreAssessmentDocument(string dataXml) {
            EntityDocument ed = new AssessmentDocument();
            XmlPersistence.ReconstructDocumentFromString(dataXml, ref ed);

            return (AssessmentDocument)ed;
        }

        /// <summary>
        /// This function gets the next status or level to set in the workflow
        /// </summary>
        /// <param name="sessionId">This session belongs to the AE session</param>
        /// <param name="assessment">This is the document that has been uploaded</param>
        /// <param name="ruleGroups">This is the rule groups</param>
        /// <param name="aeeRule">This is the rule that has been validated</param>
        /// <param name="isAuthorized">This parameter tells whether the document has been authorized or not</param>
        /// <param name="userRequested">This is the user that requested the authorization of the document</param>
        /// <param name="authorisationStatusEnum">the next status for the document in the workflow</param>
        /// <param name="assignedTo">The next user in the workflow</param>
        private void GetNextStatusAndAssigendUser(Guid sessionId, Assessment assessment, List<AeeRuleGroup> ruleGroups, AeeRule aeeRule, bool isAuthorized, AeeBusRole userRequested, out AuthorisationStatusEnum authorisationStatusEnum, out AeeBusRole assignedTo) {

            if (isAuthorized) {
	            AuthorisationStatusEnum authorisationStatus = (AuthorisationStatusEnum)aeeRule.AuthorisationStatus;
                //if the authorisation status to set is the same of the status in the document indicates that the document needs no more authorization , therefore has been fully authorized
                if (assessment.Authorisation.AuthorisationStatus == authorisationStatus) {
                    //this is the last level, then the next status should be full authorized
                    assignedTo = assessment.AssessmentTag.AuthorisingUser;
                    authorisationStatusEnum = AuthorisationStatusEnum.FinallyAuthorized;
                } else {
                    switch (assessment.Authorisation.AuthorisationStatus) { 
                        case AuthorisationStatusEnum.NeedsManagerApproval:
                            authorisationStatusEnum = AuthorisationStatusEnum.NeedsSeniorManagerApproval;
                            break;
                        case AuthorisationStatusEnum.NeedsSeniorManagerApproval:
                            authorisationStatusEnum = AuthorisationStatusEnum.NeedsExecutiveManagerApproval;
                            break;
                        case AuthorisationStatusEnum.NeedsExecutiveManagerApproval:
                            authorisationStatusEnum = AuthorisationStatusEnum.NeedsSegmentApproval;
                            break;
                        case AuthorisationStatusEnum.NeedsSegmentApproval:
                            authorisationStatusEnum = AuthorisationStatusEnum.NeedsOfficeApproval;
                            break;
                        case AuthorisationStatusEnum.NeedsOfficeApproval:
                            authorisationStatusEnum = AuthorisationStatusEnum.NeedsOfficerApproval;
                            break;
                        case AuthorisationStatusEnum.NeedsOfficerApproval:
                            authorisationStatusEnum = AuthorisationStatusEnum.FinallyAuthorized;
                            break;
                        case AuthorisationStatusEnum.NotAuthorized:
                            authorisationStatusEnum = GetNextStatusFromLevelRejected(ruleGroups, userRequested, aeeRule, assessment.WorkProvider.OBID, sessionId);
                            break;                   
                        default:
                            authorisationStatusEnum = AuthorisationStatusEnum.NeedsManagerApproval;
                            break;
                    }

                    assignedTo = GetAeeBusRoleOnRule(sessionId, authorisationStatusEnum, ruleGroups); 
                }

            } else { //if it is not authorized, the authorisation status will be reset,meaning that the estimate has not been authorized
                authorisationStatusEnum = AuthorisationStatusEnum.NotAuthorized;
                assignedTo = GetAeeBusRoleForLevelRejected(assessment.AssessmentNumber, userRequested, sessionId);

            }
        }

        private AeeBusRole GetAeeBusRoleOnRule(Guid sessionId, AuthorisationStatusEnum authorisationStatusEnum, List<AeeRuleGroup> ruleGroups) { 
            int authorisationStatus = (int)authorisationStatusEnum;

            foreach (AeeRuleGroup grup in ruleGroups) {
                    foreach (AeeRule rule in grup.AeeRule) {
		                    if (rule.AuthorisationStatus == authorisationStatus) {
                                using (AEPersistence persistence = new AEPersistence(sessionId)) {
                                    EntityList<AeeBusRole> aeeBusRols = (EntityList<AeeBusRole>)persistence.Search("OBID=:obid", "", typeof (AeeBusRole), new string[] { "obid" }, new object[] { rule.AeebusRole.ToByteArray() });
                                    if (aeeBusRols.Count > 0) 
                                        return aeeBusRols[0];
                                    
                                }
                            
                            }
                     }
                }

            return null;
        }
        /// <summary>
        /// This function sets the status and event in the Document text has been uploaded
        /// </summary>
        /// <param name="assessmentToSave">This is the document that will be edited</param>
        /// <param name="aeeBusRolerequested">This is the user that requested the authorization of the document</param>
        /// <param name="eventType">This is the status or event that has to be set in the document</param>
        private void SetStatusAndEvent(AssessmentDocument assessmentToSave, AeeBusRole aeeBusRolerequested, EventType eventType) {
            if (assessmentToSave.Root.Events != null) {
                assessmentToSave.Root.Events.AeeBusRole.Delete();
                assessmentToSave.Root.Events.EventType.Delete();
            } else {
                Garvidor.Enterprise.Entities.Events events = new Garvidor.Enterprise.Entities.Events();
                assessmentToSave.Root.AddAssociated("Events", events);
            } 
            assessmentToSave.Root.Events.AddAssociated("AeeBusRole", aeeBusRolerequested);
            assessmentToSave.Root.Events.AddAssociated("EventType", eventType);
            assessmentToSave.Root.Events.RequestedBy = aeeBusRolerequested.Login_Name;

            assessmentToSave.Root.Events.RequestedDate = DateTime.UtcNow;
        }
        /// <summary>
        /// This function gets the user that requested the authorization of the document
        /// </summary>
        /// <param name="sessionId">This session belongs to the AE session</param>
        /// <returns>
        /// the AeeBusRole object containing information about the user that requested the authorization.
        /// </returns>
        private AeeBusRole GetAeeBusRoleRequested(Guid sessionId) {

            Guid aeeBusRolerequestedById = Guid.Empty;

            using(AEPersistence persistence = new AEPersistence(sessionId)){
                EntityList<AeeSessionHistory> aeeSessionHistoryList = (EntityList<AeeSessionHistory>)persistence.Search(
                    "AeeSessionHistory.OBID=:sessionId",
                    string.Empty, 
                    typeof(AeeSessionHistory), 
                    new string[] { "AeeBusRole" }, 
                    new string[] { "sessionId" }, 
                    new object[] { sessionId.ToByteArray() });

                if (aeeSessionHistoryList.Count > 0) 
	                aeeBusRolerequestedById = aeeSessionHistoryList[0].AeeBusRole.OBID;
                

             EntityList<AeeBusRole> aeeBusRols =  (EntityList<AeeBusRole>)persistence.Search(
                                                "OBID=: reqById",
                                                string.Empty,
                                                typeof(AeeBusRole),
                                                new string[] { "reqById" }, 
                                                new object[] { aeeBusRolerequestedById.ToByteArray() });

                if (aeeBusRols.Count > 0)
                    return aeeBusRols[0];

                return null;

            }
        }

        /// <summary>
        /// This function gets the shanpShot ID using the assessment
        /// </summary>
        /// <param name="sessionId">This session belongs to the AE session</param>
        /// <param name="assessment">This is the document that has been uploaded</param>
        /// <returns>
        /// the Guid containing the SnapshotID.
        /// </returns>
        private Guid GetSnapshotId(Guid sessionId, Assessment assessment) {
	        using (AEPersistence persistence = new AEPersistence(sessionId)) { return DocumentCommands.GetLatestSnapshotIdForOBID(assessment.OBID, persistence); }
        }

        /// <summary>
        /// This function gets the AeeBusRole when the authorisation level has not been authorized
        /// </summary>
        /// <param name="assessmentNumber">This is the number of the Estimate that has been uploaded</param>
        /// <param name="userRequested">This is the user that requested the authorization of the document</param>
        /// <param name="sessionId">This session belongs to the AE session</param>
        /// <returns>
        ///Returns the user that was on the step
        /// </returns>
        private AeeBusRole GetAeeBusRoleForLevelRejected(string assessmentNumber, AeeBusRole userRequested, Guid sessionId) {
            Guid aeeBusRolId;
            byte[] idAsByte;

            using (AEPersistence persistence = new AEPersistence(sessionId)) {
                DataTable events = PackageWorkFlowNet.GetEventHistoryForApprovedAndNotApproved(assessmentNumber, persistence);
                if (events.Rows.Count > 0) {
                    if (events.Rows[0]["CODE"].ToString() == "APV") {
                        idAsByte = (byte[])(events.Rows[0]["AEEBUSROLE_FK"]);
                        aeeBusRolId = new Guid(idAsByte);
	                } else {
                        int indexUser = 0;
                        for (indexUser = 0; indexUser < events.Rows.Count; indexUser++) {
                            idAsByte = (byte[])(events.Rows[indexUser]["AEEBUSROLE_FK"]);
                            aeeBusRolId = new Guid(idAsByte);

                            if (aeeBusRolId == userRequested.OBID && indexUser + 1 < events.Rows.Count && events.Rows[indexUser + 1]["CODE"].ToString() == "APV") {
                                break;
                            }
                        }
                        if (indexUser + 1 >= events.Rows.Count)
                            return null;
                        idAsByte = (byte[])(events.Rows[indexUser + 1]["AEEBUSROLE_FK"]);
                        aeeBusRolId = new Guid(idAsByte);
                        
                    }

		            EntityList<AeeBusRole> aeeBusRols = (EntityList<AeeBusRole>)persistence.Search("OBID=:obid", "", typeof(AeeBusRole), new string[] { "obid" }, new object[] { aeeBusRolId.ToByteArray() });
		            if (aeeBusRols.Count > 0) {
                        return aeeBusRols[0];

                    }

                                   
	            }
            
                return null;
            
            }
        }
        /// <summary>
        /// This function gets the status to set in case the Authorisation status needs to NotAuthorized
        /// </summary>
        /// <param name="ruleGroups">These are the rule groups</param>
        /// <param name="userRequested">This is the user that requested the authorization of the document</param>
        /// <param name="aeeRule">This is the rule that has been validated</param>
        /// <param name="workproviderObid"> this is the WorkProvider Oibid</param>
        /// <param name="sessionId">This session belongs to the AE session</param>
        /// <returns>
        /// the next status to set to the document
        /// </returns>
        private AuthorisationStatusEnum GetNextStatusFromLevelRejected(List<AeeRuleGroup> ruleGroups, AeeBusRole userRequested, AeeRule aeeRule, Guid workproviderObid, Guid sessionId) {
            AuthorisationStatusEnum authorisationStatusEnum = default(AuthorisationStatusEnum);

            List<AeeRuleGroup> aeeRuleGroup = GetRuleGroups(workproviderObid);

            using (AEPersistence persistence = new AEPersistence(sessionId)) {

                DataTable parentID = persistence
                                    .ExecuteQuery("SELECT PARENT_FK, CHILD_FK FROM AEEBUSROLERELATIONS WHERE CHILD_FK = :child", 
                                                  new string[] { "child" }, new object[] { userRequested.OBID.ToByteArray() });

                if (parentID.Rows.Count > 0) {
                    byte[] idAsByte = (byte[])(parentID.Rows[0]["PARENT_FK"]);
                    Guid guidParent = new Guid(idAsByte);

                    int indexWhereParentIs = -1;
                    foreach (AeeRuleGroup ruleg in aeeRuleGroup) {
                        indexWhereParentIs = -1;
                        for (int indexAeeBus = 0; indexAeeBus < ruleg.AeeRule.Count; indexAeeBus++) {
                            if (guidParent == ruleg.AeeRule[indexAeeBus].AeebusRole) {
                                indexWhereParentIs = indexAeeBus;
                                break;
                            }
                        }
                        if (indexWhereParentIs > -1) {
                            authorisationStatusEnum = (AuthorisationStatusEnum)ruleg.AeeRule[Math.Max(indexWhereParentIs - 1, 0)].AuthorisationStatus;
                            break;
                        } else { //this is for when Options already erasing manager
                            indexWhereParentIs = (ruleg.AeeRule.Count) - 1;
                            authorisationStatusEnum = (AuthorisationStatusEnum)ruleg.AeeRule[indexWhereParentIs].AuthorisationStatus;
                        
                        }
                    }
                }
                return authorisationStatusEnum;
            }
        }
        /// <summary>
        /// This function gets the AeeBusRole that rejected the authorisation level
        /// </summary>
        /// <param name="assessmentNumber">This is the number of the Estimate that has been uploaded</param>
        /// <param name="userRequested">This is the user that requested the authorization of the document</param>
        /// <param name="sessionId">This session belongs to the AE session</param>
        /// <returns>
        /// The AeeBusRole that has rejected the authorisation rule
        /// </returns>
        private AeeBusRole GetAeeBusRoleThatRejected(string assessmentNumber, AeeBusRole userRequested,Guid sessionId) {
            Guid aeeBusRolId = Guid.Empty;
            byte[] idAsByte;

            using (AEPersistence persistence = new AEPersistence(sessionId)) {
                DataTable events = PackageWorkFlowNet.GetEventHistoryForApprovedAndNotApproved(assessmentNumber, persistence);
                if (events.Rows.Count > 0) {
                    int indexUser = 0;
                    for (indexUser = 0; indexUser < events.Rows.Count; indexUser++) {
                        if (events.Rows[indexUser]["CODE"].ToString() == "NPV") {
                            idAsByte = (byte[])(events.Rows[indexUser]["AEEBUSROLE_FK"]);
                            aeeBusRolId = new Guid(idAsByte);
                            break;
                        }
                    }
              
                    EntityList<AeeBusRole> aeeBusRols = (EntityList<AeeBusRole>)persistence.Search("OBID=:obid", "", typeof(AeeBusRole), new string[] { "obid" }, new object[] { aeeBusRolId.ToByteArray() });
                    if (aeeBusRols.Count > 0) 
                        return aeeBusRols[0];
              

                }

                return null;
            }
        }


    }
}
