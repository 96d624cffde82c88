/*
 * Decides whether the rule sets on workflow rules, or given rule set groups, hold for an
 * assessment. Each public entry point first roots a new AssessmentDocument on the assessment. It
 * then builds a fresh CustomRulesEvaluator1 bound to that document and walks the rule set groups
 * and their rules, passing each rule's expression to the evaluator. The workflow path also
 * attaches a UserModel and a CompanyModel to the assessment, taking them from the constructor or
 * building them from DataTables. The GalvoVan path instead evaluates a deep copy of the caller's
 * document root. The fields carry state from the initialize step to the setup step to the validate
 * step, so those calls must run in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using System.Data;
using Garvidor.Enterprise.Architectural.WorkFlowNet;

namespace Garvidor.Enterprise.Architectural
{
    public class CustomRuleEngine1
    {
        private CompanyModel _companyModel;
        private UserModel _userModel;
        private Assessment _originalAssessment;
        /// <summary>
        /// Row sources, read only when the matching model field is null: GenerateUserModel reads
        /// _userModelTable and AddAditionalObjectsToWfAssessmentRule passes _companyModelTable to
        /// GenerateCompanyModel.
        /// </summary>
        private DataTable _companyModelTable;
        private DataTable _userModelTable;
        /// <summary>
        /// Rebuilt by every SetupEvaluator call, so each public call evaluates against its own
        /// document parameter.
        /// </summary>
        private CustomRulesEvaluator1 _evaluator;
        /// <summary>
        /// Document given to the evaluator as the $Document parameter; each initialize step
        /// replaces it.
        /// </summary>
        private AssessmentDocument _assessmentToEvaluate;
        private AeeBusRole _aeeBusRoleSession;
        private AEPersistence _aePersistence;

        /// <summary>
        /// Supplies raw tables instead of models; the models are built from these tables the first
        /// time the workflow path needs them.
        /// </summary>
        public CustomRuleEngine1(Assessment originalAssessment, DataTable companyModelTable, DataTable userModelTable,
                                 AeeBusRole aeeBusRoleSession, AEPersistence aePersistence)
        {
            _originalAssessment = originalAssessment;
            _companyModelTable = companyModelTable;
            _userModelTable = userModelTable;
            _aeeBusRoleSession = aeeBusRoleSession;
            _aePersistence = aePersistence;
            
        }
        
        /// <summary>
        /// Supplies ready models, so the workflow path reads no table.
        /// </summary>
        public CustomRuleEngine1(Assessment originalAssessment, CompanyModel companyModel, UserModel userModel,
                                 AeeBusRole aeeBusRoleSession, AEPersistence aePersistence)
        {
            _originalAssessment = originalAssessment;
            _companyModel = companyModel;
            _userModel = userModel;
            _aeeBusRoleSession = aeeBusRoleSession;
            _aePersistence = aePersistence;

        }
        /// <summary>
        /// Suits the GalvoVan overloads, which take the assessment as an argument; the workflow
        /// path reads the assessment from the field instead.
        /// </summary>
        public CustomRuleEngine1(AEPersistence aePersistence) {
            _aePersistence = aePersistence;        
        }


        /// <summary>
        /// Applies the AEE rule for WF rule queue manager.
        /// </summary>
        /// <param name="originalWfRules">The original wf rules.</param>
        /// <returns></returns>
        public List<WFRules> ApplyAeeRuleToWfRules(EntityList<WFRules> originalWfRules)
        {
            List<WFRules> tempWfRuleList = new List<WFRules>();

            // The order matters: the document must exist before SetupEvaluator binds it as the
            // $Document parameter.
            InitializeWfAssessmentRule();
            SetupEvaluator(_assessmentToEvaluate);

            foreach (var validRule in originalWfRules)
            {
                // A workflow rule with no AEE rule set is kept without any evaluation.
                if (validRule.AeeRuleSet == null)
                {
                    tempWfRuleList.Add(validRule);
                    continue;
                }
                else
                {
                    // A rule is kept only if every group in its rule set passes. For example,
                    // given A (no set), B (passing set) and C (one failing group), the result is A
                    // and B, in input order.
                    if (ValidateRulset(validRule.AeeRuleSet))
                        tempWfRuleList.Add(validRule);
                }
            }
            return tempWfRuleList;
        }

        /// <summary>
        /// Applies the AEE rule to GalvoVan.
        /// </summary>
        /// <param name="assessment">The assessment.</param>
        /// <param name="ruleSetGroups">The rule set groups.</param>
        /// <returns></returns>
        public List<bool> ApplyAeeRuleToGalvoVan(AssessmentDocument assessment, List<RuleSetGroup> ruleSetGroups)
        {
            _originalAssessment = new Assessment();
            // Evaluation runs on a deep copy of the document root, stored in the field so that
            // InitializeAGAssessmentRule can root the new document on it.
            _originalAssessment = (Assessment)assessment.Root.CreateDeepCopy();

            InitializeAGAssessmentRule();
            SetupEvaluator(_assessmentToEvaluate);
            var tempResult = new List<bool>();

            // Adds one entry per group, in the same order, so tempResult[i] belongs to
            // ruleSetGroups[i]; an empty list gives an empty result.
            foreach (var ruleSetGroup in ruleSetGroups)
            {
                tempResult.Add(ValidateRuleSetGroup(ruleSetGroup));
            }
            return tempResult;
        }

        /// <summary>
        /// Single-group form of the overload above; it returns the value that the list form would
        /// hold for this group.
        /// </summary>
        public bool ApplyAeeRuleToGalvoVan(AssessmentDocument assessment, RuleSetGroup ruleSetGroup)
        {
            _originalAssessment = new Assessment();
            _originalAssessment = (Assessment)assessment.Root.CreateDeepCopy();

            InitializeAGAssessmentRule();
            SetupEvaluator(_assessmentToEvaluate);
            return ValidateRuleSetGroup(ruleSetGroup);
        }

        private void InitializeWfAssessmentRule()
        {
            _assessmentToEvaluate = new AssessmentDocument();
            // The associations are added to the assessment before it becomes the document root.
            AddAditionalObjectsToWfAssessmentRule();
            _assessmentToEvaluate.SetRoot(_originalAssessment);
        }

        private void InitializeAGAssessmentRule()
        {
            // Unlike the workflow path, no user or company model is attached here.
            _assessmentToEvaluate = new AssessmentDocument();        
            _assessmentToEvaluate.SetRoot(_originalAssessment);
        }

        private void AddAditionalObjectsToWfAssessmentRule()
        {
            // Models given to the constructor are kept; otherwise they are built once and cached
            // in the fields for later calls on this instance.
            if (_userModel == null)
                _userModel = GenerateUserModel();
            if (_companyModel == null)
                _companyModel = GenerateCompanyModel(_companyModelTable);


            // Both models are attached under the fixed names UserModel and CompanyModel.
            _originalAssessment.AddCustomAssociation("UserModel", "UserModel",
                1, AggregationType.None, true, _userModel);
            _originalAssessment.AddCustomAssociation("CompanyModel", "CompanyModel",
                1, AggregationType.None, true, _companyModel);
        }

        /// <summary>
        /// Generates the user model.
        /// </summary>
        /// <returns></returns>
        private UserModel GenerateUserModel()
        {
            UserModel userModel = new UserModel();
            CompanyModel companyModelFromSessionUser = null;

            // Without a session, the user's CompanyModel association is given null.
            if (_aeeBusRoleSession != null)
                companyModelFromSessionUser = GetCompanyModelFromSessionUser(_aeeBusRoleSession.Company.OBID);

            // Every row writes into the same object, so with several rows the last row's values
            // are kept. An empty table returns a model with default values.
            foreach (DataRow row in _userModelTable.Rows)
            {
                // The column must hold a 16-byte array for the Guid constructor.
                userModel.UserID = new Guid((byte[])row["UserID"]);
                // DBNull.Value.ToString() returns an empty string, so database nulls become empty
                // strings here and 0 or false in the numeric and flag fields below.
                userModel.LoginName = string.IsNullOrEmpty(row["LoginName"].ToString()) ? "" : row["LoginName"].ToString();
                userModel.Description = string.IsNullOrEmpty(row["Description"].ToString()) ? "" : row["Description"].ToString();
                userModel.Email = string.IsNullOrEmpty(row["Email"].ToString()) ? "" : row["Email"].ToString();
                userModel.Firstname = string.IsNullOrEmpty(row["Firstname"].ToString()) ? "" : row["Firstname"].ToString();
                userModel.Lastname = string.IsNullOrEmpty(row["Lastname"].ToString()) ? "" : row["Lastname"].ToString();
                userModel.Pwd = string.IsNullOrEmpty(row["Password"].ToString()) ? "" : row["Password"].ToString();
                userModel.AddAssociated("CompanyModel", companyModelFromSessionUser);
                userModel.GroupID = new Guid((byte[])row["GroupID"]);
                userModel.GroupName = string.IsNullOrEmpty(row["GroupName"].ToString()) ? "" : row["GroupName"].ToString();
                // Enum.Parse accepts either a member name or its numeric value written as text.
                userModel.Status = (AeeBusRoleStatusEnum)Enum.Parse(typeof(AeeBusRoleStatusEnum), row["Status"].ToString());
                userModel.TertminalID = new Guid((byte[])row["TertminalID"]);
                userModel.StatusDescription = string.IsNullOrEmpty(row["StatusDescription"].ToString()) ? "" : row["StatusDescription"].ToString();
                userModel.CanSeeUserFilters = !string.IsNullOrEmpty(row["CanSeeUserFilters"].ToString()) && Convert.ToBoolean(row["CanSeeUserFilters"]);
                userModel.MaxWorkLoad = string.IsNullOrEmpty(row["MaxWorkLoad"].ToString()) ? 0 : Convert.ToInt32(row["MaxWorkLoad"].ToString());
                userModel.IsCoAdmin = !string.IsNullOrEmpty(row["IsCoAdmin"].ToString()) && Convert.ToBoolean(row["IsCoAdmin"]);

                // Reset for each row, then rebuilt as a comma-separated list; for example,
                // permissions of types X and Y give "X,Y".
                userModel.PermissionList = string.Empty;

                if (_aeeBusRoleSession != null && _aeeBusRoleSession.AeeBusRolePermission != null)
                {
                    foreach (var tempPermission in _aeeBusRoleSession.AeeBusRolePermission)
                    {
                        if (!string.IsNullOrEmpty(userModel.PermissionList))
                            userModel.PermissionList += ",";

                        userModel.PermissionList += tempPermission.PermissionType;
                    }
                }
            }
            return userModel;
        }

        /// <summary>
        /// Generates the company model.
        /// </summary>
        /// <param name="companyModelTable">The company model table.</param>
        /// <returns></returns>
        private CompanyModel GenerateCompanyModel(DataTable companyModelTable)
        {
            CompanyModel companyModel = new CompanyModel();
            WorkProviderModel workProviderModel = new WorkProviderModel();

            // Each row overwrites the scalar company fields, so the last row's values stand, while
            // each row adds its own WorkProviderModel association. Three rows give one company
            // with three work providers.
            foreach (DataRow row in companyModelTable.Rows)
            {
                workProviderModel = new WorkProviderModel();
                companyModel.CompanyOBID = new Guid((byte[])row["CompanyOBID"]);
                companyModel.CompanyName = string.IsNullOrEmpty(row["CompanyName"].ToString()) ? "" : row["CompanyName"].ToString();
                companyModel.CompanyCode = string.IsNullOrEmpty(row["CompanyCode"].ToString()) ? "" : row["CompanyCode"].ToString();
                // A missing activation date defaults to today's date.
                companyModel.ActivationDate = string.IsNullOrEmpty(row["ActivationDate"].ToString()) ? DateTime.Today : Convert.ToDateTime(row["ActivationDate"]);
                companyModel.ExternalCode = string.IsNullOrEmpty(row["ExternalCode"].ToString()) ? "" : row["ExternalCode"].ToString();
                companyModel.CompanyPrefix = string.IsNullOrEmpty(row["CompanyPrefix"].ToString()) ? "" : row["CompanyPrefix"].ToString();
                companyModel.AssessmentPrefix = string.IsNullOrEmpty(row["AssessmentPrefix"].ToString()) ? "" : row["AssessmentPrefix"].ToString();
                companyModel.PasswordValidity = string.IsNullOrEmpty(row["PasswordValidity"].ToString()) ? 0 : Convert.ToInt32(row["PasswordValidity"].ToString());
                companyModel.PasswordExpiry = string.IsNullOrEmpty(row["PasswordExpiry"].ToString()) ? 0 : Convert.ToInt32(row["PasswordExpiry"].ToString());
                companyModel.MaximumLoginAttempts = string.IsNullOrEmpty(row["MaximumLoginAttempts"].ToString()) ? 0 : Convert.ToInt32(row["MaximumLoginAttempts"].ToString());
                companyModel.CompanyType = string.IsNullOrEmpty(row["CompanyType"].ToString()) ? 0 : Convert.ToInt32(row["CompanyType"].ToString());
                companyModel.CompanyTypeDesc = string.IsNullOrEmpty(row["CompanyTypeDesc"].ToString()) ? "" : row["CompanyTypeDesc"].ToString();
                companyModel.DefaultCurrency = string.IsNullOrEmpty(row["DefaultCurrency"].ToString()) ? "" : row["DefaultCurrency"].ToString();
                // The time zone comes from the local machine, not from the row.
                companyModel.DefaultTimeZone = System.TimeZoneInfo.Local.Id;
                companyModel.DefaultTimeZoneDesc = System.TimeZoneInfo.Local.DisplayName;
                companyModel.Status = (AeeBusRoleStatusEnum)Enum.Parse(typeof(AeeBusRoleStatusEnum), row["Status"].ToString());
                // For example, code "C1" and name "North" give "C1-North".
                companyModel.Description = companyModel.CompanyCode + "-" + companyModel.CompanyName;
                workProviderModel.WorkProviderOBID = new Guid((byte[])row["WorkProviderOBID"]);
                workProviderModel.WorkProviderCode = string.IsNullOrEmpty(row["WorkProviderCode"].ToString()) ? "" : row["WorkProviderCode"].ToString();
                workProviderModel.WorkProviderName = string.IsNullOrEmpty(row["WorkProviderName"].ToString()) ? "" : row["WorkProviderName"].ToString();
                workProviderModel.AllowAssessmentCreation = !string.IsNullOrEmpty(row["AllowAssessmentCreation"].ToString()) && Convert.ToBoolean(row["AllowAssessmentCreation"]);
                workProviderModel.UseBSPrefix = !string.IsNullOrEmpty(row["UseBSPrefix"].ToString()) && Convert.ToBoolean(row["UseBSPrefix"]);
                workProviderModel.BSPrefix = string.IsNullOrEmpty(row["BSPrefix"].ToString()) ? "" : row["BSPrefix"].ToString();
                companyModel.AddAssociated("WorkProviderModel", workProviderModel);
            }
            return companyModel;
        }

        /// <summary>
        /// Setups the evaluator.
        /// </summary>
        /// <param name="doc">The doc.</param>
        private void SetupEvaluator(AssessmentDocument doc)
        {
            DocumentRuleParameter docParam = new DocumentRuleParameter("$Document", doc, 
                                                                                       Guid.Empty);
            docParam.EvaluationMode = EntityParameter.EvaluationModeEnum.BreadthFirst;

            // A new evaluator is created each time, so parameters and processors from an earlier
            // call are not carried over.
            _evaluator = new CustomRulesEvaluator1();
            _evaluator.PreProcessor = "$Root=$ClaimDocument.Root";
            _evaluator.AddParameter(docParam);
            _evaluator.AddProcessor(new EntityListProcessor("EntityList"));
            // Registers the string functions for use in rule expressions.
            FunctionParameter.AddAllStringFunctions(_evaluator);
        }

        /// <summary>
        /// Validates the ruleset.
        /// </summary>
        /// <param name="aeeRuleSet">The aee rule set.</param>
        /// <returns></returns>
        private bool ValidateRulset(AeeRuleSet aeeRuleSet)
        {
            // Stops at the first failing group; a rule set with no groups passes.
            foreach (var ruleSetGroup in aeeRuleSet.RuleSetGroup)
            {
                if (!ValidateRuleSetGroup(ruleSetGroup))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Validates the rule set group.
        /// </summary>
        /// <param name="ruleSetGroup">The rule set group.</param>
        /// <returns></returns>
        private bool ValidateRuleSetGroup(RuleSetGroup ruleSetGroup)
        {
            // Every rule in the group's AeeRuleGroup must pass. The first failure ends the loop,
            // and an empty rule list passes.
            foreach (var rule in ruleSetGroup.AeeRuleGroup.AeeRule)
            {
                if (!ValidateRule(rule))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Validates the rule.
        /// </summary>
        /// <param name="rule">The rule.</param>
        /// <returns></returns>
        private bool ValidateRule(AeeRule rule)
        {
            // VariableType must be a type name that Type.GetType can resolve. The evaluator
            // expands the parameters in the expression and evaluates it to a bool for that type.
            return _evaluator.ProcessValidation(rule.Expression, Type.GetType(rule.VariableType));
        }

        /// <summary>
        /// Gets the company model from session user.
        /// </summary>
        private CompanyModel GetCompanyModelFromSessionUser(Guid CompanyOBID) {
            DataTable tempCompanyModelTable;
            // Fills a table for the given company through the shared persistence, then converts it
            // with GenerateCompanyModel, so the same row rules apply.
            Garvidor.Enterprise.Architectural.WorkFlowNet.PackageWorkFlowNet.GetCompanyModelFromId(
                                       /*input */ CompanyOBID,
                                       /*input*/ _aePersistence,
                                       /*output*/ out tempCompanyModelTable
                                       );
            return  this.GenerateCompanyModel(tempCompanyModelTable);
        }
    }
}
