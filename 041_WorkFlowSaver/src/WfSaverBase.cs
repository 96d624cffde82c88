/*
 * Saves an assessment document as a new branch while holding a save lock, then runs the workflow
 * side effects tied to that save. ExecuteSave fills in defaults, gets the lock and the new branch
 * id from Utilities, stamps version and update data on the assessment, and calls SaveBranch.
 * SaveBranch deep-copies the document, saves the copy and records a snapshot. It then runs, in
 * order, the service-order rules, the optional audit and GalvoVan push rules, and the
 * version-compare rules, all of which read the original document held in the fields. The fields
 * hold a single document, and the instance owns a private persistence that Dispose releases.
 */
using System;
using System.Collections.Generic;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Database;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Business.SyreLia;
using System.Data;
using Garvidor.Common.Configuration;
using WorkFlowSaver.Utils;
using System.Xml;
using Garvidor.ValdeTia.Entities;
using Oracle.DataAccess.Client;
using Garvidor.Enterprise.Architectural.WorkFlowNet;
using Garvidor.Enterprise.Architectural.GalvoVanPushNet;
using Garvidor.Common;

namespace WorkFlowSaver
{
    public class WfSaverBase : IDisposable
    {
        /// <summary>
        /// Supplied by the caller and used for every read and write of the save itself; this class
        /// never disposes it.
        /// </summary>
        private AEPersistence _persistance;
        /// <summary>
        /// Stored version of the assessment; NotifyVersionCompareRules loads it on first need and
        /// reuses it afterwards.
        /// </summary>
        private EntityDocument _currentDocument = null;
        private Assessment _assesmentToSave;
        private AssessmentDocument _doctToSave;
        /// <summary>
        /// Branch id written by ValidateItCouldSave; 0 marks a first save, which
        /// UpdateWorkStationVersion stamps as "V 0".
        /// </summary>
        private int _newBranchId;
        private bool _isChangeStatus;
        /// <summary>
        /// Passed to CreateSnapshot; the constructor always sets it equal to _isChangeStatus.
        /// </summary>
        private bool _isCriticalChange;
        private Utilities utilities;
        private Guid _newSnapshotId;
        /// <summary>
        /// Branch the document had when it was handed in, captured before ExecuteSave overwrites
        /// BranchID, so the snapshot can refer back to it.
        /// </summary>
        private int _oldBranchId;
        private Guid _sessionId;
        private AeeBusRole _requestedUser;
        /// <summary>
        /// Created and owned here, used only to take and release the save lock, and disposed in
        /// Dispose.
        /// </summary>
        private AEPersistence _internalPersistance;

        /// <summary>
        /// Object id of the assessment root, shared by all its branches; combined with a branch id
        /// it names one stored version.
        /// </summary>
        protected Guid DocumentOBID
        {
            get
            {
                return _doctToSave.Root.OID.OBID;
            }
        }

        public int NewBranchId
        {
            get { return _newBranchId; }
        }

        /// <summary>
        /// Id returned by CreateSnapshot; it stays empty until SaveBranch has run.
        /// </summary>
        public Guid NewSnapshotId
        {
            get { return _newSnapshotId; }
        }

        /// <summary>
        /// The document root must be an Assessment, otherwise the cast throws; nothing touches the
        /// database until ExecuteSave.
        /// </summary>
        public WfSaverBase(Guid sessionId, AEPersistence persistance, AssessmentDocument doctToSave,
                           bool isChangeStatus, AeeBusRole requestedUser)
        {

            _persistance = persistance;
            _doctToSave = doctToSave;
            _assesmentToSave = (Assessment)_doctToSave.Root;
            _isChangeStatus = isChangeStatus;
            _isCriticalChange = _isChangeStatus;
            utilities = new Utilities();
            _oldBranchId = doctToSave.Root.OID.BranchID;
            _sessionId = sessionId;
            _requestedUser = requestedUser;
            _internalPersistance = new AEPersistence();
        }


        /// <summary>
        /// Releases only the internal lock persistence; the persistence passed to the constructor
        /// stays with the caller.
        /// </summary>
        public void Dispose()
        {
            _internalPersistance.Dispose();
        }

        /// <summary>
        /// Entry point for a save. PreValidations runs before the try, so if it throws no lock is
        /// held and the finally has nothing to release.
        /// </summary>
        public DocumentSaverResult ExecuteSave()
        {
            DocumentSaverResult returnValue = DocumentSaverResult.Ok;
            bool locked = false;
            PreValidations();


            try
            {
                //try to lock 
                locked = utilities.ValidateItCouldSave(_internalPersistance, _assesmentToSave, _doctToSave.Root.OID.BranchID, out _newBranchId);
                // ValidateItCouldSave reports whether the lock was taken and writes the new branch
                // id; when the lock is refused, nothing is modified or saved.
                if (locked)
                {
                    // The version and update stamps go on the assessment before BranchID is
                    // switched and SaveBranch deep-copies it, so the stored copy carries them.
                    UpdateWorkStationVersion();
                    UpdateLastUpdatedDate();
                    _doctToSave.BranchID = _newBranchId;
                    SaveBranch();
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Only this save's own block is released; a refused save leaves another session's block
                if (locked)
                    utilities.UnlockSave(_internalPersistance, _assesmentToSave);
            }
            return returnValue;
        }

        /// <summary>
        /// Fills in defaults the save expects: adds an Authorisation if there is none, sets its
        /// status to Required when the status attribute holds no value, and sets a null State to
        /// Closed. These changes are made on the in-memory assessment, so they are saved with it.
        /// </summary>
        private void PreValidations()
        {
            Authorisation authorisation = this._assesmentToSave.Authorisation;
            if (authorisation == null)
                authorisation = this._assesmentToSave.AddAssociated("Authorisation") as Authorisation;
            if (authorisation.Attributes["AuthorisationStatus"].Value == null)
                authorisation.AuthorisationStatus = AuthorisationStatusEnum.Required;
            if (_assesmentToSave.IsNull.State)
                _assesmentToSave.State = AssessmentStateEnum.Closed;
        }

        /// <summary>
        /// Worked cases: a new branch id of 0 gives "V 0" and UnRead; any other id with
        /// _isChangeStatus gives "V " plus the number read from the database, e.g. "V 3", and
        /// UnRead; otherwise the version is left unchanged.
        /// </summary>
        private void UpdateWorkStationVersion()
        {
            if (_newBranchId == 0)
            {
                _assesmentToSave.WorkstationVersion = "V 0";
                _assesmentToSave.UnRead = true;
            }
            else
            {
                if (_isChangeStatus)
                {
                    _assesmentToSave.WorkstationVersion = "V " + GetWorkStationVersion();
                    _assesmentToSave.UnRead = true;
                }
            }
        }

        private void UpdateLastUpdatedDate()
        {
            // Takes the date from the server through the caller's persistence rather than from the
            // local clock.
            _assesmentToSave.LastUpdatedDate = DocumentCommands.GetServerDate(_persistance);
            _assesmentToSave.LastUpdatedBy = _requestedUser.Description;
        }


        private string GetWorkStationVersion()
        {
            return DocumentCommands.GetWorkstationVersionNumber(_assesmentToSave.OBID, _persistance);
        }

        /// <summary>
        /// Later steps depend on this order: the snapshot needs the saved copy, while the rule,
        /// audit and push steps read the original _assesmentToSave and _doctToSave rather than
        /// newDocument.
        /// </summary>
        private void SaveBranch()
        {
            // Runs first and selects texts by their New persist state.
            GalvoVanNotification();

            EntityDocument newDocument = new AssessmentDocument();
            // The copy, not _doctToSave, is what gets written; the caller's document object is
            // only read.
            newDocument.DeepCopyFrom(_doctToSave, DeepCopyFlags.Default);
            newDocument.Save(_persistance);

            string serializedXml = SerializeAssessment((Assessment)newDocument.Root);

            // The snapshot records the saved copy, its XML, the branch the document came from and
            // the critical-change flag.
            _newSnapshotId = utilities.CreateSnapshot(newDocument.Root.OID.OBID, _oldBranchId, _isCriticalChange, newDocument, serializedXml, _persistance);

            this.EvaluateRuleByCompany(_assesmentToSave, RulesTypeEnum.RuleType16);

            // Audit is on unless configured off, while the GalvoVan push below is off unless
            // configured on.
            if (ConfigManager.Get<bool>("Audit.Enabled", true))
            {
                SendAudit(_assesmentToSave, _assesmentToSave.WorkProvider, _assesmentToSave.Owner);
            }

            if (ConfigManager.Get<bool>("GalvoVan.EnableSendGalvoVan", false))
            {
                SendGalvoVanPush(_assesmentToSave, _assesmentToSave.WorkProvider, _assesmentToSave.Owner);
            }

            // Runs unconditionally; any failure inside is traced and not rethrown.
            NotifyVersionCompareRules(_assesmentToSave, _assesmentToSave.WorkProvider, _assesmentToSave.Owner);
        }

        /// <summary>
        /// When enabled, writes one AGTPush with status TextCreated for each text that is new and
        /// of type NetMessage or NotepadLine. The text's OBID goes into RequestXML, so each push
        /// points at its text.
        /// </summary>
        private void GalvoVanNotification()
        {
            if (ConfigManager.Get<bool>("GalvoVan.SendNotification", false))
            {
                WorkProvider workProviderCompany = _assesmentToSave.WorkProvider;
                AeeBusRole aeeBusRoleCompany = _assesmentToSave.Owner;
                foreach (Text text in _assesmentToSave.Text)
                {
                    if (text.PersistState == Entity.EntityState.New && (text.TextType == TextTypeEnum.NetMessage || text.TextType == TextTypeEnum.NotepadLine))
                    {
                        AGTPush aGTPush = new AGTPush();
                        aGTPush.WAN = _assesmentToSave.WAN;
                        aGTPush.AssessmentNumber = _assesmentToSave.AssessmentNumber;
                        aGTPush.ClaimReferenceNumber = _assesmentToSave.Claim.ClaimReferenceNumber;
                        aGTPush.Created = DateTime.Now;
                        aGTPush.Modified = DateTime.Now;
                        aGTPush.PushStatus = AGTPushStatusEnum.TextCreated;
                        aGTPush.RequestXML = text.OBID.ToString();
                        aGTPush.Associated["WorkProvider"].AssociationKey = _assesmentToSave.WorkProvider.OID;
                        aGTPush.Associated["AeeBusRole"].AssociationKey = aeeBusRoleCompany.OID;
                        _persistance.SaveEntity(aGTPush);
                    }
                }
            }
        }

        /// <summary>
        /// Parses the XML only as a check; the string from ToXml is returned whether or not it
        /// parses.
        /// </summary>
        private string SerializeAssessment(Assessment assessment)
        {
            string xmlAssessment = assessment.ToXml();

            try
            {
                XmlDocument xDocument = new XmlDocument();
                xDocument.LoadXml(xmlAssessment);
            }
            catch
            {
            }

            return xmlAssessment;
        }

        /// <summary>
        /// Loads the rule set groups for the work provider and evaluates them against _doctToSave;
        /// for RuleType16, each matching group triggers RuleTypeForValdeTia. Input data come from
        /// GetInfoForWFRules only when the assessment's events name a login company; otherwise
        /// inputList is passed to the engine as null.
        /// </summary>
        private void EvaluateRuleByCompany(Assessment assessment, RulesTypeEnum ruleType)
        {
            AeeBusRole loginCompany = null;
            string claimFormNumber = string.Empty;
            Guid sessionId;
            DataTable parameterList, listParam;
            DataTable inputList = null;

            //Busca Company loggeada en assessment
            WorkProvider workProviderCompany = assessment.WorkProvider;
            AeeBusRole aeeBusRoleCompany = assessment.Owner;

            if (assessment.Events != null && assessment.Events.AeeBusRole != null)
                loginCompany = assessment.Events.AeeBusRole;

            if (loginCompany != null)
            {

                PackageWorkFlowNet.GetInfoForWFRules(workProviderCompany.OBID, loginCompany.Login_Name, claimFormNumber,
                                                     _persistance, out sessionId, out parameterList, out inputList, out listParam);
            }

            RuleEngine ruleEngine = new RuleEngine(this._persistance);
            List<RuleSetGroup> ruleSetGroup = ruleEngine.GetRuleSetGroupByWorkProvider(ruleType, assessment.WorkProvider.OBID);

            // Si no existen reglas para el gestor se aplican las reglas por defecto
            if (ruleType == RulesTypeEnum.RuleType16 && (ruleSetGroup == null || ruleSetGroup.Count <= 0))
            {
                ruleSetGroup = ruleEngine.GetDefaultRuleSetGroup(ruleType);
            }

            //Se crea acion y se maandan las reglas para ser evaluadas
            Garvidor.Enterprise.Business.SyreLia.RuleEngine rEngine = new Garvidor.Enterprise.Business.SyreLia.RuleEngine(this._persistance);
            // evaluated is read by the same index as ruleSetGroup, with one flag per group.
            List<bool> evaluated = rEngine.ApplyAeeRuleToGalvoVan(_doctToSave, ruleSetGroup, inputList);

            // Si el documento cumple con alguna regla se generan tipos de mensajes
            for (int i = 0; i < ruleSetGroup.Count; i++)
            {
                bool isEvaluated = evaluated[i];
                if (isEvaluated)
                {
                    if (ruleType == RulesTypeEnum.RuleType16)
                    {
                        // May run once per matching group; RuleTypeForValdeTia itself creates an
                        // order only when the assessment has none yet.
                        RuleTypeForValdeTia(assessment, aeeBusRoleCompany);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a service order for the assessment with one phase, one phase item per phase
        /// configured for the company, and one link per company phase that has a link. All of this
        /// happens in one Oracle transaction on a separate persistence bound to the same session.
        /// Any exception is traced, the transaction is rolled back and the method returns normally,
        /// so the save continues.
        /// </summary>
        private void RuleTypeForValdeTia(Assessment assessment, AeeBusRole company)
        {
            using (AEPersistence persistance = new AEPersistence((_persistance as OraclePersistence).SessionID))
            {
                OracleTransaction tran = null;
                try
                {
                    persistance.OpenConnection();
                    // If a service order already exists for this assessment, nothing is created.
                    EntityList list = persistance.Search("ASSESSMENT_FK = :p_AssessmentId", "", typeof(ATRServiceOrder), new string[] { "p_AssessmentId" }, new object[] { assessment.OBID }, 0);
                    if (list == null || list.Count <= 0)
                    {
                        DataTable dtSequence = persistance.ExecuteQuery("SELECT SEQ_PROD_MX_SERVICEORDER.NEXTVAL tmpVar FROM DUAL", null, null);
                        if (dtSequence == null || dtSequence.Rows.Count < 0)
                            throw new ApplicationException("SEQ_PROD_MX_SERVICEORDER not found");
                        // The sequence value is taken before the transaction starts, and Oracle
                        // does not give sequence values back on rollback.
                        int numberSeq = int.Parse(dtSequence.Rows[0]["tmpVar"].ToString());
                        string companyCode = null;
                        EntityQuery qCodeCompany = new EntityQuery(typeof(AeeCompanyOptions), "COMPANY_FK = :COMPANY_FK", new string[] { "COMPANY_FK" }, new object[] { company.OBID.ToByteArray() });
                        EntityList companyCodeList = (EntityList)persistance.ExecuteQuery(qCodeCompany);
                        if (companyCodeList != null && companyCodeList.Count > 0)
                        {
                            companyCode = (companyCodeList[0] as AeeCompanyOptions).CompanyCode;
                        }
                        // A company with no options row or with an empty code stops the order
                        // through this exception, which the catch below traces.
                        if (String.IsNullOrEmpty(companyCode))
                            throw new ApplicationException("companyCode not found");
                        // Example: company code "AB" and sequence value 345 give order number
                        // "AB000000000345".
                        string orderNumberSeq = String.Format("{0}{1}", companyCode, numberSeq.ToString().PadLeft(12, '0'));
                        // The transaction begins only after every lookup has succeeded; tran stays
                        // null until this point, so the catch rolls back only once this point has
                        // been reached.
                        persistance.Enlist(EnlistMethodEnum.InRequired);
                        tran = persistance.CurrenOracleTransaction;
                        ATRServiceOrder serviceOrder = new ATRServiceOrder();
                        serviceOrder.OrderServiceNumber = orderNumberSeq;
                        serviceOrder.Assessment_FK = assessment.OBID;
                        serviceOrder.CreateDate = DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Local);
                        // The promise delivery date is copied only when the claim's repair date is
                        // set and is not DateTime.MinValue.
                        if (!assessment.Claim.IsNull.RepairCompleteDate)
                            if (assessment.Claim.RepairCompleteDate != DateTime.MinValue)
                                serviceOrder.PromiseDeliveryDate = assessment.Claim.RepairCompleteDate;
                        // Fetches the company's phase definitions with their ATRPhaseType
                        // association loaded.
                        EntityList<ATRPhByCompany> phList = (EntityList<ATRPhByCompany>)persistance.Search("AEEBUSROLE_FK = :p_CompanyId", null, typeof(ATRPhByCompany), new string[] { "ATRPhaseType" }, new string[] { "p_CompanyId" }, new object[] { company.OBID.ToByteArray() }, 0);
                        ATRSOPhase phase = new ATRSOPhase();
                        phase.CreateDate = DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Local);
                        // The phase and its items are keyed to their parents by OID before
                        // anything is saved, so each row already carries its parent key.
                        phase.Associated["ATRServiceOrder"].AssociationKey = serviceOrder.OID;
                        phase.OrderServiceNumber = orderNumberSeq;
                        phase.Closed = false;
                        phase.EntryTicketSheetNumber = null;
                        phase.OrderAdmissionSheetNumber = null;
                        EntityList<ATRSOPhaseItem> itemList = new EntityList<ATRSOPhaseItem>(0);
                        foreach (ATRPhByCompany phaseCompany in phList)
                        {
                            ATRSOPhaseItem item = new ATRSOPhaseItem();
                            item.Closed = false;
                            item.ImageAmount = phaseCompany.ImageAmount;
                            item.ImagesAdded = 0;
                            item.LastUpdateDate = DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Local);
                            item.Associated["ATRPhByCompany"].AssociationKey = phaseCompany.OID;
                            item.Associated["ATRSOPhase"].AssociationKey = phase.OID;
                            itemList.Add(item);
                        }
                        EntityList<ATRSOPhComLink> itemLinkList = new EntityList<ATRSOPhComLink>(0);
                        foreach (ATRPhByCompany phaseCompany in phList)
                        {
                            // Only the first link found for each company phase is used; phases
                            // without a link add no row.
                            EntityList<ATRPhByCompanyLink> linkPhaseList = (EntityList<ATRPhByCompanyLink>)persistance.Search("CURRENT_FK = :currentId", null, typeof(ATRPhByCompanyLink), new string[] { "currentId" }, new object[] { phaseCompany.OBID.ToByteArray() }, 0);
                            if (linkPhaseList != null && linkPhaseList.Count > 0)
                            {
                                ATRPhByCompanyLink compLink = linkPhaseList[0];
                                ATRSOPhComLink phaseLink = new ATRSOPhComLink();
                                phaseLink.Associated["SOPhComLink"].AssociationKey = compLink.OID;
                                phaseLink.Associated["ATRSOPhase"].AssociationKey = phase.OID;
                                itemLinkList.Add(phaseLink);
                            }
                        }
                        // Saves parents first: the service order, then the phase, then the items
                        // and links that refer to it.
                        persistance.SaveEntity(serviceOrder);
                        persistance.SaveEntity(phase);
                        persistance.SaveList(itemList);
                        persistance.SaveList(itemLinkList);
                        tran.Commit();
                    }
                }
                catch (Exception ex)
                {
                    AxTrace.TraceException(ex);
                    if (tran != null)
                    {
                        tran.Rollback();
                    }
                    if (persistance.IsInTransaction())
                    {
                        persistance.Abort();
                    }
                }
            }
        }


        /// <summary>
        /// Evaluates the work provider's RuleType13 groups and writes one ADTPush with status
        /// NoStatus for each matching group, keyed to the owner, the group and the work provider.
        /// Login-company input is fetched as in EvaluateRuleByCompany, but unlike there, no default
        /// groups are used.
        /// </summary>
        private void SendAudit(Assessment assessment, WorkProvider workProviderCompany, AeeBusRole aeeBusRoleCompany)
        {
            AeeBusRole loginCompany = null;
            string claimFormNumber = string.Empty;
            Guid sessionId;
            DataTable parameterList, listParam;
            DataTable inputList = null;

            //Busca Company loggeada en assessment
            if (assessment.Events != null && assessment.Events.AeeBusRole != null)
                loginCompany = assessment.Events.AeeBusRole;

            if (loginCompany != null)
            {
                PackageWorkFlowNet.GetInfoForWFRules(workProviderCompany.OBID, loginCompany.Login_Name, claimFormNumber, _persistance,
                                                     out sessionId, out parameterList, out inputList, out listParam);
            }

            RuleEngine ruleEngine = new RuleEngine(this._persistance);
            List<RuleSetGroup> ruleSetGroup = ruleEngine.GetRuleSetGroupByWorkProvider(RulesTypeEnum.RuleType13, workProviderCompany.OBID);

            //Se crea acion y se maandan las reglas para ser evaluadas
            Garvidor.Enterprise.Business.SyreLia.RuleEngine rEngine = new Garvidor.Enterprise.Business.SyreLia.RuleEngine(_persistance);
            List<bool> evaluated = rEngine.ApplyAeeRuleToGalvoVan(_doctToSave, ruleSetGroup, inputList);

            // Si el documento cumple con alguna regla se generan tipos de mensajes
            for (int i = 0; i < ruleSetGroup.Count; i++)
            {
                bool isEvaluated = evaluated[i];
                if (isEvaluated)
                {
                    RuleSetGroup ruleSetGroupforEvents = ruleSetGroup[i];
                    OID rulesGroupOID = ruleSetGroup[i].AeeRuleGroup.OID;

                    ADTPush aDTPush = new ADTPush();
                    aDTPush.AssessmentNumber = assessment.AssessmentNumber;
                    aDTPush.ClaimReferenceNumber = assessment.Claim.ClaimReferenceNumber;
                    aDTPush.Created = DateTime.Now;
                    aDTPush.Modified = DateTime.Now;
                    aDTPush.PushStatus = ADTPushStatusEnum.NoStatus;
                    aDTPush.WAN = assessment.WAN;
                    aDTPush.Associated["AeeBusRole"].AssociationKey = aeeBusRoleCompany.OID;
                    aDTPush.Associated["RuleSetGroup"].AssociationKey = ruleSetGroupforEvents.OID;
                    aDTPush.Associated["WorkProvider"].AssociationKey = workProviderCompany.OID;
                    _persistance.SaveEntity(aDTPush);
                }
            }
        }

        /// <summary>
        /// Same evaluation as SendAudit but for RuleType12; each matching group is recorded through
        /// AddGalvoVanPush with status value 0 and the current time as both the created and
        /// modified dates.
        /// </summary>
        private void SendGalvoVanPush(Assessment assessment, WorkProvider workProviderCompany, AeeBusRole aeeBusRoleCompany)
        {
            AeeBusRole loginCompany = null;
            string claimFormNumber = string.Empty;
            Guid sessionId;
            DataTable parameterList, listParam;
            DataTable inputList = null;

            //Busca Company loggeada en assessment
            if (assessment.Events != null && assessment.Events.AeeBusRole != null)
                loginCompany = assessment.Events.AeeBusRole;

            if (loginCompany != null)
            {
                PackageWorkFlowNet.GetInfoForWFRules(workProviderCompany.OBID, loginCompany.Login_Name, claimFormNumber, _persistance,
                                                     out sessionId, out parameterList, out inputList, out listParam);
            }

            RuleEngine ruleEngine = new RuleEngine(this._persistance);
            List<RuleSetGroup> ruleSetGroup = ruleEngine.GetRuleSetGroupByWorkProvider(RulesTypeEnum.RuleType12, workProviderCompany.OBID);

            //Se crea acion y se maandan las reglas para ser evaluadas
            Garvidor.Enterprise.Business.SyreLia.RuleEngine rEngine = new Garvidor.Enterprise.Business.SyreLia.RuleEngine(_persistance);
            List<bool> evaluated = rEngine.ApplyAeeRuleToGalvoVan(_doctToSave, ruleSetGroup, inputList);

            // Si el documento cumple con alguna regla se generan tipos de mensajes
            for (int i = 0; i < ruleSetGroup.Count; i++)
            {
                bool isEvaluated = evaluated[i];
                if (isEvaluated)
                {
                    PackageGalvoVanPushNet.AddGalvoVanPush(assessment.AssessmentNumber, assessment.Claim.ClaimReferenceNumber, DateTime.Now, DateTime.Now, 0,
                        assessment.WAN, aeeBusRoleCompany.OID.OBID, ruleSetGroup[i].AeeRuleGroup.OID.OBID, workProviderCompany.OID.OBID, _persistance);
                }
            }
            rEngine = null;
        }

        /// <summary>
        /// Compares the stored version of the assessment with the document being saved, using the
        /// work provider's RuleType18 rule sets, and writes an AGTPush with status NoStatus for
        /// each rule set whose first group matches. Every exception is traced and swallowed, so a
        /// failure here does not fail the save.
        /// </summary>
        private void NotifyVersionCompareRules(Assessment assessment, WorkProvider workProviderCompany, AeeBusRole aeeBusRoleCompany)
        {
            try
            {
                string queryWhere = "WORKPROVIDER_FK = :WORKPROVIDER_FK and RuleType_FK = :RuleType";


                // The work provider key is passed here as an upper-case raw string, while
                // RuleTypeForValdeTia passes byte arrays.
                EntityQuery queryAssessment = new EntityQuery(typeof(AeeRuleSet), queryWhere,
                                                          new string[] { "WORKPROVIDER_FK", "RuleType" },
                                                          new object[] { DataConversions.ConvertGuidToOracleRaw(workProviderCompany.OBID).ToUpper(), (int)RulesTypeEnum.RuleType18 });

                // These associations bring the group, rule group and rules along with each rule
                // set, so the evaluator gets them from this single query.
                queryAssessment.AddAssociation(new QueryAssociation(typeof(AeeRuleSet), null, "RuleSetGroup", "RSG"));
                queryAssessment.AddAssociation(new QueryAssociation(typeof(RuleSetGroup), "RSG", "AeeRuleGroup", "AERG"));
                queryAssessment.AddAssociation(new QueryAssociation(typeof(AeeRuleGroup), "AERG", "AeeRule", "AER"));

                EntityList ruleSetList = queryAssessment.Execute(_persistance);

                if (ruleSetList != null && ruleSetList.Count > 0)
                {
                    // The stored version is loaded at most once per instance and kept in
                    // _currentDocument; its branch id comes from the database and is combined with
                    // DocumentOBID.
                    if (_currentDocument == null)
                    {
                        int currentBranchId = 0;
                        DateTime currentAssessmentVersionModifiedDate = DateTime.Now;

                        DocumentCommands.GetCurrentAssessmentDetails(DocumentOBID, out currentBranchId, out currentAssessmentVersionModifiedDate, _persistance);
                        OID currentOID = new OID(DocumentOBID, currentBranchId);


                        _currentDocument = new CurrentAssessmentDocument();
                        _currentDocument.Load(_persistance, currentOID);
                    }

                    foreach (AeeRuleSet ruleSet in ruleSetList)
                    {
                        if (ruleSet != null && ruleSet.RuleSetGroup != null)
                        {
                            if (ruleSet.RuleSetGroup.Count > 0)
                            {
                                RulesEvaluator rulesEvaluator = new RulesEvaluator();
                                // Only the first group of each rule set is evaluated; any further
                                // groups are ignored.
                                bool isEvaluated = rulesEvaluator.EvaluateVersionCompareRules(_sessionId, _currentDocument, _doctToSave, ruleSet.RuleSetGroup[0], _persistance);

                                if (isEvaluated)
                                {
                                    OID rulesGroupOID = ruleSet.RuleSetGroup[0].AeeRuleGroup.OID;

                                    AGTPush aGTPush = new AGTPush();

                                    aGTPush.WAN = assessment.WAN;
                                    aGTPush.AssessmentNumber = assessment.AssessmentNumber;
                                    aGTPush.ClaimReferenceNumber = assessment.Claim.ClaimReferenceNumber;
                                    aGTPush.Created = DateTime.Now;
                                    aGTPush.Modified = DateTime.Now;
                                    aGTPush.PushStatus = AGTPushStatusEnum.NoStatus;
                                    aGTPush.Associated["WorkProvider"].AssociationKey = workProviderCompany.OID;
                                    aGTPush.Associated["AeeRuleGroup"].AssociationKey = rulesGroupOID;
                                    aGTPush.Associated["AeeBusRole"].AssociationKey = aeeBusRoleCompany.OID;
                                    _persistance.SaveEntity(aGTPush);
                                }
                            }
                            else
                            {
                                AxTrace.TraceMessage("Warning: no rule groups for rule set: " + ruleSet.OID.OBID.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AxTrace.TraceException(ex);
            }
        }
    }
}
