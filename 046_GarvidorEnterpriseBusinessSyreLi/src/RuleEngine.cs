/*
 * Evaluates stored business rules against an assessment and reports whether they hold, or what
 * value they compute. Each public entry point follows the same order. It fixes the assessment to
 * work on, either the one given to the constructor or a deep copy of a document's root. It
 * attaches extra context objects such as user, company, current worker, repair contact and a parts
 * count, then wraps the result in a new AssessmentDocument. It then builds a fresh Evaluator over
 * that document and runs rule expressions through it. Rule sets, groups and rules are combined
 * with AND or OR logic, depending on the validateAllGroupsRole flag.
 */
#region Using Directives

using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using Garvidor.Common;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.RulesEngine;
using Garvidor.Common.Persistence;

using CommonTools;

#endregion

namespace Garvidor.Enterprise.Business.SyreLia
{
    /// <summary>
    /// Holds the assessment, the context models and the evaluator of the latest call as instance
    /// state. Each entry point overwrites that state, so an instance should not be used for two
    /// evaluations at once.
    /// </summary>
    public class RuleEngine
    {
        #region Properties
        /// <summary>
        /// Company model for the workflow path; when null it is built from _companyModelTable on
        /// first use and then reused by later calls on this instance.
        /// </summary>
        private CompanyModel _companyModel;
        /// <summary>
        /// Company of the assessment's current worker. It is looked up from the database when
        /// missing and attached only when the lookup finds one.
        /// </summary>
        private CompanyModel _companyCurrentWorker;
        /// <summary>
        /// User model attached as the "UserModel" association. It is cached across calls on the
        /// workflow and table-based paths, but is replaced from the session on every RepairerModel
        /// call.
        /// </summary>
        private UserModel _userModel;
        /// <summary>
        /// Model of the last user who made a request. It is built from its table and attached as
        /// "LastUserRequestedModel" only when non-null.
        /// </summary>
        private UserModel _lastUserRequestedModel;
        /// <summary>
        /// Assessment that receives the custom associations. Workflow calls use the instance passed
        /// to the constructor. Every other entry point first replaces it with a deep copy of the
        /// given document's root.
        /// </summary>
        private Assessment _originalAssessment;
        /// <summary>
        /// Raw tables handed to the first constructor; the Generate* methods read their named
        /// columns when the matching model fields are still null.
        /// </summary>
        private readonly DataTable _companyModelTable;
        private readonly DataTable _userModelTable;
        private readonly DataTable _lastUserRequestedModelTable;
        /// <summary>
        /// Stays Guid.Empty unless the session constructor sets it, in which case
        /// GetUserSessionModel returns null and no session user model is attached.
        /// </summary>
        private System.Guid _userSessionId = Guid.Empty;
        /// <summary>
        /// Rebuilt by every SetupEvaluator call, so GetResult reports only the most recent
        /// evaluation.
        /// </summary>
        private Evaluator _evaluator;
        /// <summary>
        /// Document whose root is the prepared assessment; it is the only parameter the evaluator
        /// sees as "$Document".
        /// </summary>
        private AssessmentDocument _assessmentToEvaluate;
        /// <summary>
        /// Session role whose company, when present, sources the workflow user's company model, and
        /// whose permissions fill every generated user's PermissionList.
        /// </summary>
        private readonly AeeBusRole _aeeBusRoleSession;
        /// <summary>
        /// Persistence used for company lookups; GetCompanyTypeCurrentWorker creates a temporary
        /// one when this is null and clears it again afterwards.
        /// </summary>
        private Enterprise.Database.AEPersistence _aePersistence;
        /// <summary>
        /// Extra parameters added to each new evaluator in SetupEvaluator, after the document
        /// parameter.
        /// </summary>
        private List<ObjectRuleParameter> _ruleParameters = new List<ObjectRuleParameter>();
        /// <summary>
        /// Atributo usado para indicar si la evaluación de las reglas se 
        /// detiene cuando se encuentra un grupo de reglas valido( defecto=true) o seguira evaluando los siguientes grupos de reglas(false)
        /// </summary>
        private bool _validateAllGroupsRole;
        #endregion Properties

        #region Contructors
        /// <summary>
        /// Table-based constructor for the workflow path: models are generated lazily from these
        /// tables the first time ApplyAeeRuleToWfRules needs them.
        /// </summary>
        public RuleEngine(Assessment originalAssessment,
                          DataTable companyModelTable,
                          DataTable userModelTable, 
                          DataTable lastUserRequestedModelTable,
                          AeeBusRole aeeBusRoleSession,
                          Database.AEPersistence aePersistence)
        {
            _originalAssessment = originalAssessment;
            _companyModelTable = companyModelTable;
            _userModelTable = userModelTable;
            _lastUserRequestedModelTable = lastUserRequestedModelTable;
            _aeeBusRoleSession = aeeBusRoleSession;
            _aePersistence = aePersistence;
        }

        /// <summary>
        /// Model-based constructor for the workflow path: the given models are used as they are,
        /// and any null one falls back to its table, which is null here.
        /// </summary>
        public RuleEngine(Assessment originalAssessment,
                          CompanyModel companyModel,
                          UserModel userModel,
                          UserModel lastUserRequestedModel,
                          AeeBusRole aeeBusRoleSession,
                          Database.AEPersistence aePersistence)
        {
            _originalAssessment = originalAssessment;
            _companyModel = companyModel;
            _userModel = userModel;
            _lastUserRequestedModel = lastUserRequestedModel;
            _aeeBusRoleSession = aeeBusRoleSession;
            _aePersistence = aePersistence;
        }

        /// <summary>
        /// Supplies only persistence, so it suits the entry points that copy their assessment from
        /// a document argument.
        /// </summary>
        public RuleEngine(Database.AEPersistence aePersistence)
        {
            _aePersistence = aePersistence;
        }

        /// <summary>
        /// Supplies only the assessment, which the workflow entry points evaluate directly without
        /// copying.
        /// </summary>
        public RuleEngine(Assessment originalAssessment)
        {
            _originalAssessment = originalAssessment;
        }

        /// <summary>
        /// Stores a session id so the RepairerModel path can attach the session user's UserModel.
        /// </summary>
        public RuleEngine(Assessment originalAssessment, System.Guid userSessionId)
        {
            _originalAssessment = originalAssessment;
            _userSessionId = userSessionId;
        }

        /// <summary>
        /// Leaves every field at its default; only entry points that take an AssessmentDocument set
        /// the assessment to evaluate.
        /// </summary>
        public RuleEngine()
        {
        }
        #endregion Contructors

        #region Public Methods
        /// <summary>
        /// Must be assigned before an Apply or Execute call, since parameters are copied into the
        /// evaluator only while it is being built.
        /// </summary>
        public List<ObjectRuleParameter> RuleParameters
        {
            get { return _ruleParameters; }
            set { _ruleParameters = value; }
        }

        /// <summary>
        /// Aplica Reglas a los WFRules
        /// Los WFRules sin Rls se retornan en la lista
        /// </summary>
        /// <param name="originalWfRules"></param>
        /// <returns></returns>
        public List<WFRules> ApplyAeeRuleToWfRules(EntityList<WFRules> originalWfRules, bool validateAllGroupsRole)
        {
            // Stored for ValidateRulset, which reads it to choose AND or OR across the groups of
            // each rule set.
            _validateAllGroupsRole = validateAllGroupsRole;
            List<WFRules> wfRulesApplied = new List<WFRules>();
            // Context must be attached before SetupEvaluator, because the evaluator wraps
            // _assessmentToEvaluate as it stands at that moment.
            InitializeWfAssessmentRule();
            SetupEvaluator(_assessmentToEvaluate);
            //Evaluar cada label
            foreach (WFRules wfRules in originalWfRules)
            {
                //si está vacío retorna el elemento de por si solo
                if (wfRules.AeeRuleSet == null)
                {
                    // Entries without a rule set pass unconditionally. The output keeps the input
                    // order, minus entries whose rule set fails.
                    wfRulesApplied.Add(wfRules);
                }
                else
                {
                    if (ValidateRulset(wfRules.AeeRuleSet))
                        wfRulesApplied.Add(wfRules);
                }
            }
            return wfRulesApplied;
        }

        /// <summary>
        /// Single-rule-set variant of the workflow path. It prepares the same context and returns
        /// ValidateRulset's verdict directly.
        /// </summary>
        public bool ApplyAeeRuleToWfRules(AeeRuleSet ruleSet, bool validateAllGroupsRole)
        {
            _validateAllGroupsRole = validateAllGroupsRole;
            bool wfRulesApplied = false;
            InitializeWfAssessmentRule();
            SetupEvaluator(_assessmentToEvaluate);
            if (ValidateRulset(ruleSet))
                wfRulesApplied = true;
            return wfRulesApplied;
        }

        /// <summary>
        /// Evalua una regla a un assessment sin contexto de WF
        /// </summary>
        /// <param name="assessment"></param>
        /// <param name="ruleSetGroups"></param>
        /// <param name="userModelTable"></param>
        /// <returns></returns>
        public List<bool> ApplyAeeRuleToGalvoVan(AssessmentDocument assessment, List<RuleSetGroup> ruleSetGroups, DataTable userModelTable)
        {
            // Replaced at once by a deep copy including entity lists, so associations added below
            // never touch the caller's document.
            _originalAssessment = new Assessment();
            _originalAssessment = (Assessment)assessment.Root.CreateDeepCopy(DeepCopyFlags.DeepCopyEntityLists);
            // With no table, only the copied assessment is wrapped. With a table, a UserModel is
            // attached first, either the cached one or one generated from the table without a
            // company model.
            if (userModelTable==null)
                InitializeAgAssessmentRule();
            else
                InitializeAgAssessmentRule(userModelTable);
            SetupEvaluator(_assessmentToEvaluate);
            Helpers h;
            // Any exception from the helper is swallowed and the groups are still evaluated.
            try
            {
                h = new Helpers();
                h.AddAditionalInformationRepairerModel(_originalAssessment);
            }
            catch {
            }
            List<bool> booleanResults = new List<bool>();
            // Each group is judged on its own (all of its rules must pass), giving one boolean per
            // group in input order; _validateAllGroupsRole plays no part here.
            foreach (RuleSetGroup ruleSetGroup in ruleSetGroups)
            {
                booleanResults.Add(ValidateRuleSetGroup(ruleSetGroup));
            }
            return booleanResults;
        }

        /// <summary>
        /// Wraps the group in a one-element list and returns element 0, without any user model
        /// table.
        /// </summary>
        public bool ApplyAeeRuleToGalvoVan(AssessmentDocument assessment, RuleSetGroup ruleSetGroup)
        {
            List<RuleSetGroup> ruleSetGroups = new List<RuleSetGroup>();
            ruleSetGroups.Add(ruleSetGroup);
            return ApplyAeeRuleToGalvoVan(assessment, ruleSetGroups, null)[0];
        }

        /// <summary>
        /// Evalua si la Rule(s) se cumple(n) para un assessment
        /// </summary>
        /// <param name="assessment"></param>
        /// <param name="aeeRuleSet"></param>
        /// <returns></returns>
        public bool ApplyAeeRuleToAudit(AssessmentDocument assessment, AeeRuleSet aeeRuleSet, bool validateAllGroupsRole)
        {
            // Same copy-then-wrap flow as the table-less GalvoVan path, but the groups of the rule
            // set are combined according to validateAllGroupsRole.
            _validateAllGroupsRole = validateAllGroupsRole;
            _originalAssessment = new Assessment();
            _originalAssessment = (Assessment)assessment.Root.CreateDeepCopy(DeepCopyFlags.DeepCopyEntityLists);
            InitializeAgAssessmentRule();
            SetupEvaluator(_assessmentToEvaluate);
            return ValidateRulset(aeeRuleSet);
        }

        /// <summary>
        /// Evalua si la Rule(s) se cumple(n) para un assessment
        /// </summary>
        /// <param name="assessment"></param>
        /// <param name="rulesTypeEnum"></param>
        /// <returns></returns>
        public bool ApplyAeeRule(AssessmentDocument assessment, RulesTypeEnum rulesTypeEnum, Helpers.AdittionalInfoEnum adittionalInfo, bool validateAllGroupsRole)
        {
            // Rule sets are fetched by the assessment's work provider and rule type before the
            // copy is made, through a separate short-lived persistence.
            List<AeeRuleSet> aeRuleSets = GetRuleSetGroupByWorkProvider(rulesTypeEnum,assessment.Root.WorkProvider.OBID);
            _validateAllGroupsRole = validateAllGroupsRole;
            _originalAssessment = new Assessment();
            _originalAssessment = (Assessment)assessment.Root.CreateDeepCopy(DeepCopyFlags.DeepCopyEntityLists);
            InitializeAssessmentRule(adittionalInfo);
            SetupEvaluator(_assessmentToEvaluate);
            // No rule sets for this provider and type counts as a pass. Otherwise the first rule
            // set that validates returns true, so sets are OR-ed, e.g. [fail, pass] gives true.
            if (aeRuleSets.Count > 0)
            {
                foreach (AeeRuleSet ruleSet in aeRuleSets)
                {
                    if (ValidateRulset(ruleSet))
                        return true;
                }
            }
            else
                return true;

            return false;
        }

        /// <summary>
        /// Returns a computed value rather than a verdict; null when the group or its rule list is
        /// null or empty.
        /// </summary>
        public object GetValueByEvalueteRule(AssessmentDocument assessment, AeeRuleGroup aeeRuleGroup, Helpers.AdittionalInfoEnum adittionalInfo, bool validateAllGroupsRole)
        {
            object value = null;
            _validateAllGroupsRole = validateAllGroupsRole;
            _originalAssessment = new Assessment();
            _originalAssessment = (Assessment)assessment.Root.CreateDeepCopy(DeepCopyFlags.DeepCopyEntityLists);
            InitializeAssessmentRule(adittionalInfo);
            SetupEvaluator(_assessmentToEvaluate);
            if (aeeRuleGroup != null)
            {
                if (aeeRuleGroup.AeeRule != null)
                {
                    // Every rule is evaluated but value is overwritten each time, so the last
                    // rule's result is what is returned.
                    foreach (AeeRule rule in aeeRuleGroup.AeeRule)
                    {
                        RPNParser parser = new RPNParser();
                        // The evaluator first expands parameter references in the expression text,
                        // and RPNParser then evaluates that string as the type named by
                        // VariableType.
                        string expression = _evaluator.EvaluateString(rule.Expression);
                        value = parser.EvaluateExpression(expression, Type.GetType(rule.VariableType), false, null);
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Evalua si la Rule(s) se cumple(n) para un assessment
        /// </summary>
        /// <param name="assessment"></param>
        /// <param name="aeeRuleGroup"></param>
        /// <returns></returns>
        public bool ExecuteRule(AssessmentDocument assessment, AeeRuleGroup aeeRuleGroup, Helpers.AdittionalInfoEnum adittionalInfo, bool validateAllGroupsRole)
        {
            // orValidateAllRoles starts false, so an empty or missing rule list yields false in
            // both modes.
            bool validRule = false, orValidateAllRoles=false;
            _validateAllGroupsRole = validateAllGroupsRole;

            _originalAssessment = new Assessment();
            _originalAssessment = (Assessment)assessment.Root.CreateDeepCopy(DeepCopyFlags.DeepCopyEntityLists);
            InitializeAssessmentRule(adittionalInfo);
            SetupEvaluator(_assessmentToEvaluate);
            if (aeeRuleGroup != null)
            {
                if (aeeRuleGroup.AeeRule != null)
                {
                    foreach (AeeRule rule in aeeRuleGroup.AeeRule)
                    {
                        validRule=_evaluator.ProcessValidation(rule.Expression, Type.GetType(rule.VariableType));
                        // AND mode stops at the first failing rule, e.g. [true, false] returns
                        // false. OR mode keeps going and returns true if any rule passed, e.g.
                        // [false, true] gives true.
                        if (validateAllGroupsRole)
                        {
                            if (!validRule)
                                return false;
                            else
                                orValidateAllRoles = validRule;
                        }
                        else
                        {
                            orValidateAllRoles = orValidateAllRoles || validRule;
                        }
                    }
                }
            }
            return orValidateAllRoles;
        }

        /// <summary>
        /// Evalua si la Rule(s) se cumple(n) para el Assessment asociado al Wokflow, 
        /// definiendo ademas el tipo de UserCodeType a probar
        /// </summary>
        /// <param name="assessment"></param>
        /// <param name="aeeRuleGroup"></param>
        /// <returns></returns>
        public bool ExecuteRule(AssessmentDocument assessment, AeeRuleGroup aeeRuleGroup, UserCodeTypeEnum userType, string groupName, Helpers.AdittionalInfoEnum adittionalInfo, bool validateAllGroupsRole)
        {
            // The accumulator starts at validateAllGroupsRole, so a null group or null rule list
            // returns that flag unchanged. An empty rule list returns false.
            bool validRule, orValidateAllRoles = validateAllGroupsRole;
            _validateAllGroupsRole = validateAllGroupsRole;
            _originalAssessment = new Assessment();
            _originalAssessment = (Assessment)assessment.Root.CreateDeepCopy(DeepCopyFlags.DeepCopyEntityLists);
            InitializeAssessmentRule(adittionalInfo);
            //Agrego Modelo adicional en base a los parametros pasados
            UserModel userModel = new UserModel();
            userModel.GroupName = groupName;
            CompanyModel companyModel = new CompanyModel();
            companyModel.CompanyType = (int)userType;
            userModel.AddAssociated("CompanyModel", companyModel);
            // Attached to the document's root after InitializeAssessmentRule has set it, and
            // before SetupEvaluator builds the evaluator over the document.
            _assessmentToEvaluate.Root.AddCustomAssociation("UserModel", "UserModel", 1, AggregationType.None, true, userModel);
            SetupEvaluator(_assessmentToEvaluate);
            if (aeeRuleGroup != null)
            {
                if (aeeRuleGroup.AeeRule != null)
                {
                    if (aeeRuleGroup.AeeRule.Count > 0)
                    {
                        foreach (AeeRule rule in aeeRuleGroup.AeeRule)
                        {
                            validRule = _evaluator.ProcessValidation(rule.Expression, Type.GetType(rule.VariableType));
                            if (validateAllGroupsRole)
                            {
                                // AND mode returns false on the first failing rule. In OR mode,
                                // because the accumulator starts false, any passing rule makes the
                                // result true.
                                if (!validRule)
                                    return false;
                                else
                                    orValidateAllRoles &= validRule;
                            }
                            else
                            {
                                orValidateAllRoles = orValidateAllRoles || validRule;
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return orValidateAllRoles;
        }

        /// <summary>
        /// Results of the evaluator built by the latest entry point; an evaluator exists only after
        /// one has run.
        /// </summary>
        public ArrayList GetResult()
        {
            return _evaluator.GetResults();
        }
        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Inicializa la raiz del documento WFAssessmentRule
        /// </summary>
        private void InitializeWfAssessmentRule()
        {
            // Context objects are added before SetRoot because that step can replace
            // _originalAssessment with the helper's returned instance, and the root must be the
            // final one.
            _assessmentToEvaluate = new AssessmentDocument();
            AddAditionalObjectsToWfAssessmentRule();
            _assessmentToEvaluate.SetRoot(_originalAssessment);
        }

        /// <summary>
        /// Inicializa la raiz del documento AGAssessmentRule
        /// </summary>
        private void InitializeAgAssessmentRule()
        {
            // Wraps the assessment without adding any context objects.
            _assessmentToEvaluate = new AssessmentDocument();
            _assessmentToEvaluate.SetRoot(_originalAssessment);
        }

        private void InitializeAgAssessmentRule(DataTable userModelTable)
        {
            _assessmentToEvaluate = new AssessmentDocument();
            // A UserModel already held by this instance takes precedence over the table. One
            // generated here has no CompanyModel association.
            if (_userModel == null)
            {
                _userModel = GenerateUserModel(userModelTable);
            }
            _originalAssessment.AddCustomAssociation("UserModel", "UserModel", 1, AggregationType.None, true, _userModel);
            _assessmentToEvaluate.SetRoot(_originalAssessment);
        }

        /// <summary>
        /// Inicializa la raiz del documento AssessmentRule
        /// </summary>
        private void InitializeAssessmentRule(Helpers.AdittionalInfoEnum adittionalInfo)
        {
            // Context is attached before SetRoot for the same reason as the workflow path: the
            // RepairerModel helper may return a different assessment instance.
            _assessmentToEvaluate = new AssessmentDocument();
            AddAditionalObjectsToAssessmentRule(adittionalInfo);
            _assessmentToEvaluate.SetRoot(_originalAssessment);
        }

        /// <summary>
        /// Agrega objetos adiccionales al contexto de reglas de un WF
        /// </summary>
        private void AddAditionalObjectsToWfAssessmentRule()
        {
            // Each model is generated only when missing, so repeated calls on one instance reuse
            // models from the first call. The user's company comes from the session role when one
            // is present.
            if (_userModel == null)
                _userModel = GenerateUserModel(_userModelTable, true, _aeeBusRoleSession);

            if (_companyModel == null)
                _companyModel = GenerateCompanyModel(_companyModelTable);

            if (_lastUserRequestedModel == null)
                _lastUserRequestedModel = GenerateUserModel(_lastUserRequestedModelTable, true);

            if (_companyCurrentWorker == null)
                _companyCurrentWorker = GetCompanyTypeCurrentWorker(_originalAssessment.OBID);

            ContactDetail repairContactDetail = GetRepairContactDetail();

            // "UserModel", "CompanyModel" and "RepairContact" are attached even when their values
            // are null or placeholders. The last-requester and current-worker models are attached
            // only when found.
            _originalAssessment.AddCustomAssociation("UserModel", "UserModel", 1, AggregationType.None, true, _userModel);
            _originalAssessment.AddCustomAssociation("CompanyModel", "CompanyModel", 1, AggregationType.None, true, _companyModel);
            if (_lastUserRequestedModel!=null)
                _originalAssessment.AddCustomAssociation("LastUserRequestedModel", "UserModel", 1, AggregationType.None, true, _lastUserRequestedModel);
            _originalAssessment.AddCustomAssociation("RepairContact", "ContactDetail", 1, AggregationType.None, true, repairContactDetail);
        
            if(_companyCurrentWorker!=null)
                _originalAssessment.AddCustomAssociation("CompanyCurrentWorker", "CompanyModel", 1, AggregationType.None, true, _companyCurrentWorker);

            // Failures of the repairer helper are ignored, leaving _originalAssessment as it was
            // before the call.
            try
            {
                Helpers h = new Helpers();
                _originalAssessment = h.AddAditionalInformationRepairerModel(_originalAssessment);
            }
            catch(Exception)
            {
            }
            //Contar Partes
            if (!_originalAssessment.Attributes.Contains("PartsCount"))
                _originalAssessment.AddAttributeInfo("PartsCount", (byte)12, typeof(int));

            // Holds the number of ValidPart entries in the first calculation, from
            // GetCountValidpart.
            _originalAssessment.Attributes["PartsCount"].Value = GetCountValidpart();
            
        }

        /// <summary>
        /// Agrega objetos adiccionales al contexto de reglas de un AuditRule
        /// </summary>
        private void AddAditionalObjectsToAssessmentRule(Helpers.AdittionalInfoEnum adittionalInfo)
        {
            Helpers h = new Helpers();
            // Only the RepairerModel option adds context. Any other value leaves the assessment
            // exactly as copied.
            if (adittionalInfo == Helpers.AdittionalInfoEnum.RepairerModel)
            {
                _originalAssessment = h.AddAditionalInformationRepairerModel(_originalAssessment);
                _companyCurrentWorker = GetCompanyTypeCurrentWorker(_originalAssessment.OBID);
                // The cached user model is discarded so the session lookup alone decides whether a
                // "UserModel" association is added. No session id or no active session means none.
                _userModel = null;
                _userModel = GetUserSessionModel(_userSessionId);
                if (_companyCurrentWorker != null)
                    _originalAssessment.AddCustomAssociation("CompanyCurrentWorker", "CompanyModel", 1, AggregationType.None, true, _companyCurrentWorker);
                if (_userModel != null)
                    _originalAssessment.AddCustomAssociation("UserModel", "UserModel", 1, AggregationType.None, true, _userModel);
            }
        }

        /// <summary>
        /// Genera modelo de datos de usuario
        /// </summary>
        /// <param name="userModelTable"></param>
        /// <returns></returns>
        private UserModel GenerateUserModel(DataTable userModelTable, bool addCompanyModel = false, AeeBusRole aeeBusRoleUser = null)
        {
            UserModel userModel = new UserModel();
            CompanyModel companyModel = null;
            bool isRoleName = false;

            // A null table yields a null model, which callers either skip attaching or attach as
            // null.
            if (userModelTable == null)
                return null;

            DataColumnCollection columns = userModelTable.Columns;
            if (columns.Contains("RoleName"))
                isRoleName = true;

            // Every row overwrites the same model, so the last row's values remain. An empty table
            // returns a UserModel with default fields and no PermissionList assignment.
            foreach (DataRow row in userModelTable.Rows)
            {
                userModel.UserID = new System.Guid((byte[])row["UserID"]);
                userModel.LoginName = string.IsNullOrEmpty(row["LoginName"].ToString()) ? "" : row["LoginName"].ToString();
                userModel.Description = string.IsNullOrEmpty(row["Description"].ToString()) ? "" : row["Description"].ToString();
                userModel.Email = string.IsNullOrEmpty(row["Email"].ToString()) ? "" : row["Email"].ToString();
                userModel.Firstname = string.IsNullOrEmpty(row["Firstname"].ToString()) ? "" : row["Firstname"].ToString();
                userModel.Lastname = string.IsNullOrEmpty(row["Lastname"].ToString()) ? "" : row["Lastname"].ToString();
                userModel.Pwd = string.IsNullOrEmpty(row["Password"].ToString()) ? "" : row["Password"].ToString();
                if (addCompanyModel)
                {
                    // The company comes from the session role's company when a role is passed;
                    // otherwise it is looked up by the user id just read from the row.
                    if (aeeBusRoleUser != null)
                        companyModel = GetCompanyModelFromSessionUser(aeeBusRoleUser.Company.OBID);
                    else
                        companyModel = GetCompanyModelFromUserId(userModel.UserID);
                }
                if (companyModel != null)
                    userModel.AddAssociated("CompanyModel", companyModel);

                // When the table has a RoleName column, it overwrites the Description read from
                // the row.
                if(isRoleName)
                {
                    userModel.Description = string.IsNullOrEmpty(row["RoleName"].ToString()) ? "" : row["RoleName"].ToString();
                }

                userModel.GroupID = new System.Guid((byte[])row["GroupID"]);
                userModel.GroupName = string.IsNullOrEmpty(row["GroupName"].ToString()) ? "" : row["GroupName"].ToString();
                // Status text is parsed by name or numeric value into the enum; an unrecognised
                // value makes Enum.Parse throw.
                userModel.Status = (AeeBusRoleStatusEnum)Enum.Parse(typeof(AeeBusRoleStatusEnum), row["Status"].ToString());
                userModel.TertminalID = new System.Guid((byte[])row["TertminalID"]);
                userModel.StatusDescription = string.IsNullOrEmpty(row["StatusDescription"].ToString()) ? "" : row["StatusDescription"].ToString();
                userModel.CanSeeUserFilters = string.IsNullOrEmpty(row["CanSeeUserFilters"].ToString()) ? false : Convert.ToBoolean(row["CanSeeUserFilters"]);
                userModel.MaxWorkLoad = string.IsNullOrEmpty(row["MaxWorkLoad"].ToString()) ? 0 : Convert.ToInt32(row["MaxWorkLoad"].ToString());
                userModel.IsCoAdmin = string.IsNullOrEmpty(row["IsCoAdmin"].ToString()) ? false : Convert.ToBoolean(row["IsCoAdmin"]);
                userModel.PermissionList = string.Empty;
                // Permissions come from the session role given to the constructor, not from the
                // table. Two permissions A and B give "A,B", with a comma only between entries.
                if (_aeeBusRoleSession != null)
                {
                    if (_aeeBusRoleSession.AeeBusRolePermission != null)
                    {
                        foreach (AeeBusRolePermission permission in _aeeBusRoleSession.AeeBusRolePermission)
                        {
                            if (!string.IsNullOrEmpty(userModel.PermissionList))
                                userModel.PermissionList += ",";
                            userModel.PermissionList += permission.PermissionType.ToString();
                        }
                    }
                }
            }
            return userModel;
        }

        /// <summary>
        /// Genera modelo de datos de compañia
        /// </summary>
        /// <param name="companyModelTable"></param>
        /// <returns></returns>
        private CompanyModel GenerateCompanyModel(DataTable companyModelTable)
        {
            CompanyModel companyModel = new CompanyModel();
            WorkProviderModel workProviderModel = new WorkProviderModel();
            // Only the first row is read because of the break; an empty table returns a
            // CompanyModel with default fields and no WorkProviderModel association.
            foreach (DataRow row in companyModelTable.Rows)
            {
                companyModel.CompanyOBID = new System.Guid((byte[])row["CompanyOBID"]);
                companyModel.CompanyName = string.IsNullOrEmpty(row["CompanyName"].ToString()) ? "" : row["CompanyName"].ToString();
                companyModel.CompanyCode = string.IsNullOrEmpty(row["CompanyCode"].ToString()) ? "" : row["CompanyCode"].ToString();
                companyModel.ActivationDate = string.IsNullOrEmpty(row["ActivationDate"].ToString()) ? DateTime.Today : Convert.ToDateTime(row["ActivationDate"]);
                companyModel.ExternalCode = string.IsNullOrEmpty(row["ExternalCode"].ToString()) ? "" : row["ExternalCode"].ToString();
                companyModel.CompanyPrefix = string.IsNullOrEmpty(row["CompanyPrefix"].ToString()) ? "" : row["CompanyPrefix"].ToString();
                companyModel.AssessmentPrefix = string.IsNullOrEmpty(row["AssessmentPrefix"].ToString()) ? "" : row["AssessmentPrefix"].ToString();
                companyModel.PasswordValidity = string.IsNullOrEmpty(row["PasswordValidity"].ToString()) ? (int)0 : Convert.ToInt32(row["PasswordValidity"].ToString());
                companyModel.MaximumLoginAttempts = string.IsNullOrEmpty(row["MaximumLoginAttempts"].ToString()) ? (int)0 : Convert.ToInt32(row["MaximumLoginAttempts"].ToString());
                companyModel.CompanyType = string.IsNullOrEmpty(row["CompanyType"].ToString()) ? (int)0 : Convert.ToInt32(row["CompanyType"].ToString());
                companyModel.CompanyTypeDesc = string.IsNullOrEmpty(row["CompanyTypeDesc"].ToString()) ? "" : row["CompanyTypeDesc"].ToString();
                companyModel.DefaultCurrency = string.IsNullOrEmpty(row["DefaultCurrency"].ToString()) ? "" : row["DefaultCurrency"].ToString();
                // Time zone values come from the local machine, not from the table.
                companyModel.DefaultTimeZone = TimeZoneInfo.Local.Id;
                companyModel.DefaultTimeZoneDesc = TimeZoneInfo.Local.DisplayName;
                companyModel.Status = (AeeBusRoleStatusEnum)Enum.Parse(typeof(AeeBusRoleStatusEnum), row["Status"].ToString());
                // Description joins code and name with a hyphen, e.g. code "C1" and name "North"
                // give "C1-North".
                companyModel.Description = companyModel.CompanyCode.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                                              "-" + companyModel.CompanyName.ToString(System.Globalization.CultureInfo.InvariantCulture);

                DataColumnCollection columns = companyModelTable.Columns;
                // Optional columns are read only when present, so tables without them still load.
                if (columns.Contains("LegalCertificate2"))
                {
                    companyModel.LegalCertificate2 = string.IsNullOrEmpty(row["LegalCertificate2"].ToString()) ? "" : row["LegalCertificate2"].ToString();
                }
                if (columns.Contains("GroupCreation"))
                {
                    // Any nonzero number sets GroupCreation to true; text that is not a number
                    // makes Convert.ToInt32 throw.
                    companyModel.GroupCreation = Convert.ToInt32(row["GroupCreation"].ToString()) == 0 ? false : true;
                }
                workProviderModel.WorkProviderOBID = new System.Guid((byte[])row["WorkProviderOBID"]);

                workProviderModel.WorkProviderCode = string.IsNullOrEmpty(row["WorkProviderCode"].ToString()) ? "" : row["WorkProviderCode"].ToString();
                workProviderModel.WorkProviderName = string.IsNullOrEmpty(row["WorkProviderName"].ToString()) ? "" : row["WorkProviderName"].ToString();
                workProviderModel.AllowAssessmentCreation = string.IsNullOrEmpty(row["AllowAssessmentCreation"].ToString()) ? false : Convert.ToBoolean(row["AllowAssessmentCreation"]);
                workProviderModel.UseBSPrefix = string.IsNullOrEmpty(row["UseBSPrefix"].ToString()) ? false : Convert.ToBoolean(row["UseBSPrefix"]);
                workProviderModel.BSPrefix = string.IsNullOrEmpty(row["BSPrefix"].ToString()) ? "" : row["BSPrefix"].ToString();
                companyModel.AddAssociated("WorkProviderModel", workProviderModel);

                break;
            }
            return companyModel;
        }

        /// <summary>
        /// Usa el Documento a evaluar en el que luego se baja la metadata, 
        /// para cargar los parametros de las reglas.
        /// Se aplica si es AssessmentRule (Document) o WFAssessmentRule (Entity)
        /// </summary>
        /// <param name="doc"></param>
        private void SetupEvaluator(AssessmentDocument doc)
        {
            // The document is exposed as "$Document" in Document evaluation mode, so rule
            // expressions reach the assessment root and its custom associations through it.
            DocumentRuleParameter docP = new DocumentRuleParameter("$Document", doc, System.Guid.Empty);
            docP.EvaluationMode = EntityParameter.EvaluationModeEnum.Document;
            // A new evaluator per call means parameters and processors from earlier calls never
            // accumulate.
            _evaluator = new Evaluator();
            _evaluator.PreProcessor = "$Root=$ClaimDocument.Root";
            _evaluator.AddParameter(docP);
            _evaluator.AddProcessor(new EntityListProcessor("EntityList"));
            _evaluator.AddProcessor(new EntityListConditionProcessor("EntityList"));
            _evaluator.AddProcessor(new EntityListInpartTOTCondition("EntityList"));
            FunctionParameter.AddAllStringFunctions(_evaluator);
            // Caller-supplied RuleParameters are added last, after the document parameter, the
            // three EntityList processors and the string functions.
            AddAditionalParameters();
        }

        /// <summary>
        /// Valida que las reglas se cumplan
        /// </summary>
        /// <param name="aeeRuleSet"></param>
        /// <returns></returns>
        private bool ValidateRulset(AeeRuleSet aeeRuleSet)
        {
            // AND mode returns false at the first failing group, and true when all pass or when
            // there are no groups. OR mode returns true at the first passing group, and false when
            // none pass or there are none.
            bool orValidateAllRoles = _validateAllGroupsRole;
            foreach (RuleSetGroup ruleSetGroup in aeeRuleSet.RuleSetGroup)
            {
                if (_validateAllGroupsRole)
                {
                    if (!ValidateRuleSetGroup(ruleSetGroup))
                        return false;
                    else
                        orValidateAllRoles = true;
                }
                else
                {
                    if (ValidateRuleSetGroup(ruleSetGroup))
                        return true;
                }

            }
            return orValidateAllRoles;
        }

        /// <summary>
        /// Valida que un grupo de Reglas se cumplan
        /// </summary>
        /// <param name="ruleSetGroup"></param>
        /// <returns></returns>
        private bool ValidateRuleSetGroup(RuleSetGroup ruleSetGroup)
        {
            // Rules inside a group are AND-ed and checking stops at the first failure; a group
            // with no rules passes.
            foreach (AeeRule rule in ruleSetGroup.AeeRuleGroup.AeeRule)
            {
                if (!ValidateRule(rule))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Valida una regla en particular
        /// </summary>
        /// <param name="rule"></param>
        /// <returns></returns>
        private bool ValidateRule(AeeRule rule)
        {
            // VariableType is resolved by name with Type.GetType; the evaluator checks the
            // expression against that type.
            return _evaluator.ProcessValidation(rule.Expression, Type.GetType(rule.VariableType));
        }

        /// <summary>
        /// Obtiene el Modelo Compañia cuando se esta en una sesion de usuario Activa
        /// </summary>
        /// <param name="companyObid"></param>
        /// <returns></returns>
        private CompanyModel GetCompanyModelFromSessionUser(System.Guid companyObid)
        {
            DataTable companyModelTable;
            // Fills companyModelTable through the workflow package using this instance's
            // persistence, then maps its first row.
            Garvidor.Enterprise.Architectural.WorkFlowNet.PackageWorkFlowNet.GetCompanyModelFromId(companyObid, _aePersistence, out companyModelTable);
            return GenerateCompanyModel(companyModelTable);
        }

        /// <summary>
        /// Obtiene el Modelo Compañia a partir del usuario
        /// </summary>
        /// <param name="userObid"></param>
        /// <returns></returns>
        private CompanyModel GetCompanyModelFromUserId(System.Guid userObid)
        {
            DataTable companyModelTable;
            Garvidor.Enterprise.Architectural.WorkFlowNet.PackageWorkFlowNet.GetCompanyModelFromUserId(userObid, _aePersistence, out companyModelTable);
            return GenerateCompanyModel(companyModelTable);
        }

        /// <summary>
        /// If several points of contact are repair facilities, the last one in the list wins.
        /// </summary>
        private ContactDetail GetRepairContactDetail()
        {
            ContactDetail repairContact = null;
            foreach(POC poc in _originalAssessment.POC)
            {
                if(poc.ContactType == ContactTypeEnum.CnttRepairFacility)
                {
                    repairContact = poc.ContactDetail;
                }
            }
            // With no repair facility a placeholder with empty PostCode and Line04 is returned, so
            // the "RepairContact" association is always populated.
            if (repairContact == null)
            {
                repairContact = new ContactDetail
                {
                    PostCode = string.Empty,
                    Line04 = string.Empty
                };
            }
            return repairContact;
        }

        //ASSESSMENTSUMMARYMODEL_CURRENTWORKER
        private CompanyModel GetCompanyTypeCurrentWorker(System.Guid assemmentObid)
        {
            CompanyModel company;
            // Finds the current worker recorded in the assessment summary. Only non-null workers
            // match, and the first returned row is used.
            string query = string.Concat("SELECT CURRENTWORKER_FK FROM T_ASSESSMENTSUMMARY WHERE ASSESSMENT_FK = :obid AND CURRENTWORKER_FK IS NOT NULL");
            bool newConection = false;
            // With no persistence supplied, a temporary one is opened here and closed, disposed
            // and cleared afterwards. This leaves the field null as before.
            if (_aePersistence == null)
            {
                _aePersistence = new Garvidor.Enterprise.Database.AEPersistence();
                newConection = true;
            }
            // Guids are bound as byte arrays to match the key columns, and the same byte form is
            // decoded back into a Guid below.
            DataTable dt = _aePersistence.ExecuteQuery(query, new string[] { "obid" }, new object[] { assemmentObid.ToByteArray() }, 0);
            company = null;
            if (dt.Rows.Count > 0)
            {
                Byte[] byteObid = (Byte[])dt.Rows[0]["CURRENTWORKER_FK"];
                System.Guid currentWorkerObid = new System.Guid(byteObid);
                // The current-worker key is resolved as a company OBID, before any temporary
                // connection is closed, since that lookup uses _aePersistence.
                company = GetCompanyModelFromSessionUser(currentWorkerObid);
            }
            if (newConection)
            {
                _aePersistence.CloseConnection();
                _aePersistence.Dispose();
                _aePersistence = null;
            }
            return company;
        }

        /// <summary>
        /// Obtiene Reglas segun el Taller Logueado
        /// </summary>
        /// <param name="rulesTypeEnum"></param>
        /// <returns></returns>
        private List<AeeRuleSet> GetRuleSetGroupByWorkProvider(RulesTypeEnum rulesTypeEnum, System.Guid workProviderObid)
        {
            // The query filters by work provider and rule type. It chains associations through
            // aliases RSG and AERG so each rule set arrives with its groups, their rule groups and
            // their rules.
            AxTrace.TraceEnter();
            List<AeeRuleSet> listRules = new List<AeeRuleSet>();
            using (Enterprise.Database.AEPersistence aePersistence = new Enterprise.Database.AEPersistence())
            {
                System.String[] paramNames = { "DataKeyParam", "RuleType" };
                System.Object[] args = { workProviderObid.ToByteArray(), (int)rulesTypeEnum };

                EntityQuery queryAeeRuleSet = new EntityQuery(typeof(AeeRuleSet), "WORKPROVIDER_FK = :DataKeyParam  AND RULETYPE_FK= :RuleType", paramNames, args);
                queryAeeRuleSet.AddAssociation(new QueryAssociation(typeof(AeeRuleSet), null, "RuleSetGroup", "RSG"));
                queryAeeRuleSet.AddAssociation(new QueryAssociation(typeof(RuleSetGroup), "RSG", "AeeRuleGroup", "AERG"));
                queryAeeRuleSet.AddAssociation(new QueryAssociation(typeof(AeeRuleGroup), "AERG", "AeeRule", "AER"));
                EntityList aeeRuleSets = queryAeeRuleSet.Execute(aePersistence);
                // A null or empty result produces an empty list, which ApplyAeeRule treats as a
                // pass.
                if (aeeRuleSets != null)
                {
                    if (aeeRuleSets.Count > 0)
                    {
                        foreach (AeeRuleSet aeeRuleSet in aeeRuleSets)
                        {
                            listRules.Add(aeeRuleSet);
                        }
                    }
                }
            }
            return listRules;
        }

        private int GetCountValidpart()
        {
            int count = 0;
            // Only the first calculation of the damage estimate is examined; with no estimate or
            // no calculations the count is 0.
            if (_originalAssessment.DamageEstimate != null)
            {
                if (_originalAssessment.DamageEstimate.Calculation.Count > 0)
                {
                    foreach (Part part in _originalAssessment.DamageEstimate.Calculation[0].Part)
                    {
                        // Exact type comparison, so parts of types derived from ValidPart are not
                        // counted.
                        if (part.GetType() == typeof(ValidPart))
                            count++;
                    }
                }
            }
            return count;
        }

        private UserModel GetUserSessionModel(System.Guid sessionId)
        {
            UserModel userModel = null;
            // Returns null at each missing step: an empty session id, no active session for it, or
            // a user table that is null or has no rows.
            if(sessionId != Guid.Empty)
            {
                AssessmentUtilities assessmentUtilities = new AssessmentUtilities();
                AeeBusRole userSession = assessmentUtilities.GetUserByActiveSession(sessionId);
                if (userSession != null)
                {
                    using (Database.AEPersistence aePersistence = new Database.AEPersistence())
                    {
                        DataTable userModelTable;
                        {
                            Garvidor.Enterprise.Architectural.WorkFlowNet.PackageWorkFlowNet.GetUserIdModel(userSession.OBID, aePersistence, out userModelTable);
                            if (userModelTable != null)
                            {
                                if (userModelTable.Rows.Count > 0)
                                {
                                    // The company model is looked up by the user id read from the
                                    // table, since no session role is passed here.
                                    userModel = GenerateUserModel(userModelTable, true);
                                }
                            }
                        }
                    }
                }
            }
            return userModel;
        }

        private void AddAditionalParameters()
        {
            // Adds parameters in list order to the evaluator just created by SetupEvaluator.
            foreach (ObjectRuleParameter parameter in _ruleParameters)
            {
                _evaluator.AddParameter(parameter);   
            }
        }

        #endregion Private Methods
    }
}
