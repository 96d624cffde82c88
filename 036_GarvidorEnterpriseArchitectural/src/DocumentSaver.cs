/*
 * Saves an Assessment document inside one database transaction, with subclasses supplying the
 * locking, the write itself and the assessment-state step. Execute and Update copy the request
 * into shared protected fields and then run three stages. The pre-save actions normalise keys and
 * pick a versioning mode by looking up any existing assessment. DoSaveDocument locks, saves and
 * unlocks when required. The post-save actions mark downloads, assign a user and optionally export
 * XML, and then the transaction commits. A failure aborts any open transaction and is rethrown as
 * DocumentSaverException, and the connection is closed either way.
 */
using System;

using Garvidor.Common;
using Garvidor.Enterprise.BackOffice;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Server.Business.MUAssign;

namespace Garvidor.Enterprise.Architectural
{
  /// <summary>
  /// The main purpose of this object is to handle the versioning of Assessment documents.
  /// </summary>
  public abstract class DocumentSaver
  {

    #region Members
        /// <summary>
        /// Null until Execute or Update assigns it, so DocumentOBID, DocumentBranchID and the pre-
        /// and post-save steps only work after that point.
        /// </summary>
        protected EntityDocument m_PendingDocument = null;
        protected AEPersistence m_Persistence = null;
        /// <summary>
        /// Defaults to false; the post-save XML export needs this set true as well as the
        /// GalvoVan.EnableSendQueue setting.
        /// </summary>
        protected bool m_ExportRequired = false;
        /// <summary>
        /// Terminal code taken from the parameters when non-blank, otherwise from m_Terminal's
        /// master terminal. It may stay null, and then the post-save download check is skipped.
        /// </summary>
        protected string m_TerminalId = null;
        /// <summary>
        /// Terminal record for the session, looked up only when the parameters give no usable
        /// terminal code.
        /// </summary>
        protected TerminalId m_Terminal = null;
        protected Guid m_SessionId = Guid.Empty;
        protected Guid m_PreviousSnapshotId = Guid.Empty;
        protected Guid m_LockingSessionId = Guid.Empty;
        /// <summary>
        /// m_UserId and m_CompanyId are filled from the session by Execute and Update. The user is
        /// the default assignee and the company selects the MUACompany policy row.
        /// </summary>
        protected Guid m_CompanyId = Guid.Empty;
        protected Guid m_UserId = Guid.Empty;
        protected string m_SaverDescription = null;
        /// <summary>
        /// Protected and initially Ok. Execute and Update skip the save and post-save steps when it
        /// holds any other value, yet still commit and return it.
        /// </summary>
        protected DocumentSaverResult m_SaverResult = DocumentSaverResult.Ok;
        /// <summary>
        /// Decides whether assignment runs, whether the Downloaded state may be set, and which
        /// assignment rule applies.
        /// </summary>
        protected DocumentSaverSources m_Source = DocumentSaverSources.None;
        /// <summary>
        /// Only a default: PerformPreSaveActions replaces it for Assessment roots with rich, poor
        /// or new-assessment mode, depending on what the database already holds.
        /// </summary>
        protected DocumentSaverMode m_VersioningMode = DocumentSaverMode.UsePoorMansVersioning;
        protected bool _changeWfStatus = false;
        protected Guid _originalSession = Guid.Empty;
        protected bool m_AuditWFRule = false;
        /// <summary>
        /// Set true by Update just before the save and exposed to subclasses through
        /// UpdateDocument; Execute never resets it.
        /// </summary>
        private bool _UpdateDocument = false;

    #endregion

    #region Constructors
        /// <summary>
        /// DocumentSaver constructor. It should not be called explicitly,
        /// This constructor is called implicitly when an instance of one of the subclasses is created.
        /// </summary>
        protected DocumentSaver(Guid SessionId)
        {
            // Builds a new persistence bound to the session; any failure while constructing it
            // surfaces as DocumentSaverException.
            try
            {
                this.m_SessionId = SessionId;
                this.m_Persistence = new AEPersistence(this.m_SessionId);   
            }
            catch (Exception ex)
            {
                throw new DocumentSaverException(ex);
            }
        }

        /// <summary>
        /// Reuses a caller's persistence and takes the session from it; a null argument fails on
        /// SessionID and is rethrown as DocumentSaverException.
        /// </summary>
        protected DocumentSaver(AEPersistence PersistToUse)
        {
            try
            {
                this.m_SessionId = PersistToUse.SessionID;
                this.m_Persistence = PersistToUse;
            }
            catch (Exception ex)
            {
                throw new DocumentSaverException(ex);
            }
        }

    #endregion

    #region Abstract Methods
        /// <summary>
        /// The returned status is passed by DoSaveDocument to SaveDocument, and decides whether
        /// UnlockDocument is called afterwards.
        /// </summary>
        protected abstract DocumentLockStatus LockDocument();

        protected abstract bool UnlockDocument();

        /// <summary>
        /// Runs inside the open transaction and returns the new snapshot id, which goes to the
        /// post-save actions and back to the caller.
        /// </summary>
        protected abstract Guid SaveDocument(DocumentLockStatus LockStatus);

        /// <summary>
        /// Called last in the pre-save actions, after LastUpdatedDate and LastUpdatedBy are set;
        /// its return value is ignored there.
        /// </summary>
        protected abstract AssessmentStateEnum SetAssessmentState();
    #endregion

    #region Properties
        public bool AuditWFRule
        {
            get { return m_AuditWFRule; }
            set { m_AuditWFRule = value; }
        }

        /// <summary>
        /// Both ids read the root's current OID, which PerformPreSaveActions may replace, so a read
        /// before that step can differ from a read after it.
        /// </summary>
        protected Guid DocumentOBID
        {
            get { return this.m_PendingDocument.Root.OID.OBID; }
        }

        protected int DocumentBranchID
        {
            get { return this.m_PendingDocument.Root.OID.BranchID; }
        }

        protected bool UpdateDocument
        {
            get { return _UpdateDocument; }
            set { _UpdateDocument = value; }
        }

        public bool ChangeWfStatus
        {
            get { return _changeWfStatus; }
            set { _changeWfStatus = value; }
        }

        public Guid OriginalSession
        {
            get { return _originalSession; }
            set { _originalSession = value; }
        }
    #endregion

    #region Virtual Methods

        #region Non Public Methods - revisar
        protected virtual void PerformPreSaveActions()
        {
            try
            {
                // A non-Assessment root skips every step, though Execute and Update already reject
                // such roots.
                Assessment _Assessment = this.m_PendingDocument.Root as Assessment;
                if (_Assessment != null)
                {
                    // Number and originator are checked through their attribute values. A null in
                    // either throws, with the OBID given in Oracle raw form for tracing.
                    if (_Assessment.Attributes["AssessmentNumber"].Value != null)
                    {
                        if (_Assessment.Attributes["Originator"].Value != null)
                        {
                            // Upper-cased before the lookup, so the existing-assessment search and
                            // the saved document use the same key.
                            _Assessment.AssessmentNumber = _Assessment.AssessmentNumber.ToUpper();
                            _Assessment.Originator = _Assessment.Originator.ToUpper();

                            //  We need to check whether this document already exists in the database, and if so we need to overwrite the OID of the
                            //  document to make sure we create an updated version off the database document (if the versioning mode hasn't been changed previously due to 
                            //  navigation etc)
                            //  To try and speed this up, we only need to find out the ID of the Assessment - much faster than loading the whole thing

                            Guid _AssessmentIDToBeUsed = Guid.Empty;
                            // Only the OBID is fetched, keyed by number, originator and work
                            // provider code, with a null code when there is no work provider.
                            _AssessmentIDToBeUsed = DocumentCommands.GetOBIDForAssessment(_Assessment.AssessmentNumber, _Assessment.Originator,
                                                                                          _Assessment.WorkProvider == null ? null : _Assessment.WorkProvider.Code.ToString(), this.m_Persistence);
                            // There are three outcomes. If the stored OBID equals the root's, this
                            // is a new version of the same record (rich mode). If the OBID
                            // differs, the root adopts it (poor mode). If nothing is found, the
                            // document is saved as a new assessment.
                            if (_AssessmentIDToBeUsed != Guid.Empty)
                            {
                                if (_AssessmentIDToBeUsed == this.m_PendingDocument.Root.OID.OBID)
                                    this.m_VersioningMode = DocumentSaverMode.UseRichMansVersioning;
                                else
                                {
                                    // Example: the root has OBID A and the database holds B for
                                    // the same number and originator. The root becomes OID(B, 0)
                                    // and OnAfterLoad(true) is run on it before poor-man's
                                    // versioning is chosen.
                                    this.m_PendingDocument.Root.OID = new OID(_AssessmentIDToBeUsed, 0);
                                    //  Since we've modified the Root document's OID - we need to do all those down-level things ...
                                    this.m_PendingDocument.Root.OnAfterLoad(true);
                                    m_VersioningMode = DocumentSaverMode.UsePoorMansVersioning;
                                }
                            }
                            else
                            {
                                this.m_VersioningMode = DocumentSaverMode.SaveNewAssessment;
                            }

                            // Upper-cases the creator site only when it is non-empty and not
                            // already upper case. The update time comes from the server through
                            // the shared persistence.
                            string siteId = _Assessment.CreatorSiteId;
                            if (siteId != null && siteId != string.Empty && siteId != siteId.ToUpper())
                                _Assessment.CreatorSiteId = siteId.ToUpper();
                            _Assessment.LastUpdatedDate = DocumentCommands.GetServerDate(this.m_Persistence);
                            _Assessment.LastUpdatedBy = this.m_SaverDescription;

                            /*keeps track of state changes for AEE compatibility*/
                            SetAssessmentState();
                        }
                        else
                        {
                            throw new DocumentSaverException("Assessment originator is null. Assessment number / OBID (oracle): " + _Assessment.AssessmentNumber + " / " + DataConversions.ConvertGuidToOracleRaw(_Assessment.OBID));
                        }
                    }
                    else
                    {
                        throw new DocumentSaverException("Assessment number is null. OBID (oracle): " + DataConversions.ConvertGuidToOracleRaw(_Assessment.OBID));
                    }
                }
            }
            catch (Exception e)
            {
              // Exceptions thrown above, including the DocumentSaverExceptions for null keys, are
              // wrapped once more here.
              throw new DocumentSaverException(e);
            }
        }

    #region Mutuel Assignment ** deprecated
    /// <summary>
    /// Gets the Mutuel assignment policy to assign assessments
    /// </summary>
    /// <returns>Guid of the catch-all user or Guid.Empty</returns>
        private Guid PerformMUAssignment()
        {
            // Stays Empty when the company has no MUACompany row or that row has no CatchAll
            // association, and AssignAssessment then does nothing.
            Guid _UserToAssign = Guid.Empty;
            try
            {
                // the company who created the asssessment is the one that has to be checked in the Mutuel assignment policy database
                EntityList _MuACompany = this.m_Persistence.Search("Company_FK = :OBID", null, typeof(MUACompany), null, new string[] { "OBID" }, new object[] { this.m_CompanyId.ToByteArray() }, 0);

                if (_MuACompany != null && _MuACompany.Count > 0)
                {
                    MUACompany _Company = (MUACompany)_MuACompany[0];
                    if (_Company.Associated["CatchAll"].AssociationKey != null)
                        _UserToAssign = _Company.Associated["CatchAll"].AssociationKey.OBID;
                }
            }
            catch (Exception e)
            {
                throw new DocumentSaverException(e);
            }
            return _UserToAssign;
        }
        #endregion

        #region New Mutuel Assignment ** in production
        private Guid PerformNewMUAssignment()
        {
            // Hands the whole decision to MUAssignServices with the company, the pending document,
            // the terminal and the shared persistence.
            return MUAssignServices.AssignDocument(this.m_CompanyId, m_PendingDocument, this.m_TerminalId, this.m_Persistence);
        }
        #endregion

        /// <summary>
        /// Assigns the assessment to a user when it is not assigned yet
        /// </summary>
        /// <param name="NewSnapshotId">Guid of snapshot once it has been saved</param>
        private void CheckAssessmentAssignment(Guid NewSnapshotId)
        {
            AxTrace.TraceEnter();
            // An existing assignee is never overwritten; a user is chosen only when the summary
            // has no AssignedTo.
            Entity _AssignedTo = DocumentCommands.GetAssessmentSummaryAssociated(this.DocumentOBID, "AssignedTo", this.m_Persistence);
            if (_AssignedTo == null)
            {
                Guid _UserToAssign = Guid.Empty;
                // Hub-received documents use the company policy, with the UseNewMUARuleProcessor
                // setting choosing between the two rules (default false, the catch-all rule).
                // Every other source assigns the session user.
                if (this.m_Source == DocumentSaverSources.HubReceive)
                {
                    if (ConfigManager.GetBoolean("UseNewMUARuleProcessor", false))
                        _UserToAssign = this.PerformNewMUAssignment();
                    else
                        _UserToAssign = this.PerformMUAssignment();
                }
                else
                    _UserToAssign = this.m_UserId;

                // AssignAssessment ignores an empty id, so a missing policy or session user leaves
                // the assessment unassigned.
                this.AssignAssessment(_UserToAssign, NewSnapshotId);
            }
            AxTrace.TraceExit();
        }

        protected virtual void PerformPostSaveActions(Guid NewSnapshotId)
        {
            try
            {
                // Marks the summary Downloaded when the origin location differs from this
                // terminal, ignoring case, except for online uploads. For example, origin "ab12"
                // and terminal "AB12" count as equal and leave the state alone.
                NetworkOrigin _NetOrigin = this.m_PendingDocument.Root.Associated["NetworkOrigin"].AsObject as NetworkOrigin;
                if (_NetOrigin != null && _NetOrigin.FromLocation != null)
                {
                    if (this.m_Source != DocumentSaverSources.OnlineUpload &&
                        this.m_TerminalId != null && _NetOrigin.FromLocation.ToUpper() != this.m_TerminalId.ToUpper())
                        DocumentCommands.UpdateAssessmentSummaryAttribute(this.DocumentOBID, "State",
                                                                          AssessmentSummaryStateEnum.Downloaded, this.m_Persistence);
                }

                // Assignment runs for these eight sources only; any other source saves without
                // touching AssignedTo.
                if ((this.m_Source == DocumentSaverSources.OnlineUpload  ||
                    this.m_Source == DocumentSaverSources.OfflineUpload  ||
                    this.m_Source == DocumentSaverSources.HistoricalUpload ||
                    this.m_Source == DocumentSaverSources.Create ||
                    this.m_Source == DocumentSaverSources.Copy||
                    this.m_Source == DocumentSaverSources.Migration ||
                    this.m_Source == DocumentSaverSources.HubReceive) || this.m_Source == DocumentSaverSources.Import)
                {
                    this.CheckAssessmentAssignment(NewSnapshotId);
                }

                // Export stays off unless GalvoVan.EnableSendQueue is configured true, and then it
                // also needs m_ExportRequired.
                if (Garvidor.Common.Configuration.ConfigManager.Get<bool>("GalvoVan.EnableSendQueue", false))
                {
                    if (m_ExportRequired)
                    {
                        XMLDataExporter _XMLExporter = new XMLDataExporter();
                        _XMLExporter.Export(m_SessionId, m_PendingDocument, m_Persistence);
                    }
                }
                
            }
            catch (Exception e)
            {
                throw new DocumentSaverException(e);
            }
        }
        #endregion
    #endregion

        #region Non-Virtual Methods
        protected bool PendingDocumentHasCalculation()
        {
            // True only when the root is an Assessment whose first Calculation has a non-null,
            // non-zero GrandTotalExcludingVAT. A total of 0, a null attribute, a missing estimate
            // or an empty calculation list all give false.
            bool _HasCalculation = false;
            try
            {
                if (m_PendingDocument != null)
                {
                    if (m_PendingDocument.Root is Assessment && (m_PendingDocument.Root as Assessment).DamageEstimate != null
                        && (m_PendingDocument.Root as Assessment).DamageEstimate.Calculation != null)
                    {
                        // Only element 0 is checked, whatever its calculation type.
                        EntityList _EL=(EntityList)(m_PendingDocument.Root as Assessment).DamageEstimate.Calculation;
                        if (_EL != null && _EL.Count > 0)
                            _HasCalculation = ((_EL[0] as Calculation).Attributes["GrandTotalExcludingVAT"].Value != null &&
                                (_EL[0] as Calculation).GrandTotalExcludingVAT != 0);                            
                    }
                }
            }
            catch (Exception e)
            {
                throw new DocumentSaverException(e);
            }
            return _HasCalculation;
        }

        /// <summary>
        /// This method extracts the summary information and creates a new snapshot with it
        /// </summary>
        /// <param name="ParkAssessment">Boolean to indicate if we want to see this as a parked assessment</param>
        /// <returns>Guid of the new snapshot</returns>
        protected Guid TakeSnapshot(bool ParkAssessment, bool CriticalChanges, DocumentTypeEnum TypeOfDocument)
        {
            try
            {
                // Uses the root's current OID and branch, so it must follow the pre-save step that
                // may rewrite the OID.
                return DocumentCommands.CreateSnapshot(DocumentOBID, DocumentBranchID, TypeOfDocument, ParkAssessment, CriticalChanges,
                                                       this.m_PendingDocument, this.m_Persistence);
            }
            catch (Exception e)
            {
                throw new DocumentSaverException(e);
            }
        }

        /// <summary>
        /// calls the main virtual functions to save the document
        /// </summary>
        /// <returns>Guid of NewRootSnapshot or Guid.Empty if an error occurs</returns>
        private Guid DoSaveDocument()
        {
            Guid NewSnapshotID = Guid.Empty;

            /****************************************************************/
            /*       Saving The Document To The Database                   |*/
            /***************************************************************/
            try
            {
                // Lock, then save, then unlock only when the status is DocumentWasLocked; any
                // other status leaves the lock as it was.
                DocumentLockStatus LockStatus = this.LockDocument();
                //  Saving The Document To The Database

                NewSnapshotID = this.SaveDocument(LockStatus);

                //  Unlock Document
                if (LockStatus == DocumentLockStatus.DocumentWasLocked)
                    this.UnlockDocument();
            }
            catch (Exception e)
            {
                throw new DocumentSaverException(e);
            }

            return NewSnapshotID;
        }
        /// <summary>
        /// Checks assessment assignment
        /// </summary>
        private void CheckAssignment(Guid NewSnapshotId)
        {
            try
            {
                // Loads the summary with its AssignedTo association; anything other than exactly
                // one summary row throws.
                EntityList _AssessmentSummaryList = this.m_Persistence.Search("Assessment_FK = :OBID", null, typeof(AssessmentSummary),
                                                                              new string[] { "AssignedTo" },
                                                                              new string[] { "OBID" },
                                                                              new object[] { this.m_PendingDocument.Root.OID.OBID.ToByteArray() }, 0);

                if (_AssessmentSummaryList == null || _AssessmentSummaryList.Count != 1)
                    throw new Exception(string.Format("Incorrect Number of Assessment Summary Records (should be 1, found {0}", _AssessmentSummaryList == null ? 0 : _AssessmentSummaryList.Count));

                AssessmentSummary _AssessmentSummary = _AssessmentSummaryList[0] as AssessmentSummary;
                if (_AssessmentSummary.Associated["AssignedTo"].AsObject == null) // it is not assigned yet
                {
                    EntityList _MuACompany = this.m_Persistence.Search("Company_FK = :OBID", null, typeof(MUACompany), null, new string[] { "OBID" }, new object[] { this.m_CompanyId.ToByteArray() }, 0);

                    if (_MuACompany != null && _MuACompany.Count > 0)
                    {
                        //get acceptable values for the assignment policy
                        Assessment _Assessment = this.m_PendingDocument.Root as Assessment;

                        string _MnumWPMUA1 = _Assessment.WorkProvider == null ? null : _Assessment.WorkProvider.Code.ToString();
                        string _MnumDesMUA1 = _Assessment.NetworkOrigin == null ? null : _Assessment.NetworkOrigin.FromLocation;
                        string _MnumTransLoc1 = null;
                        string _MnumTransLoc2 = null;
                        // The first network destination gives the first transfer location and the
                        // second gives the other; a single destination leaves the second null.
                        if (_Assessment.NetworkDestination != null && _Assessment.NetworkDestination.Count > 0)
                        {
                            _MnumTransLoc1 = _Assessment.NetworkDestination[0].ToLocation;
                            if (_Assessment.NetworkDestination.Count > 1)
                                _MnumTransLoc2 = _Assessment.NetworkDestination[1].ToLocation;
                        }
                        string _MnumSalvageCode = null;
                        if (_Assessment.Vehicle != null && _Assessment.Vehicle.Salvage != null && _Assessment.Vehicle.Salvage.Attributes["SalvageCategory"].Value != null)
                            _MnumSalvageCode = _Assessment.Vehicle.Salvage.Attributes["SalvageCategory"].Value.ToString(); 
                        string _MnumMakeCode = null;
                        Currency _MnumLabourHrs = 0;
                        Currency _GrandTotalExcludingVAT = 0;
                        if (_Assessment.DamageEstimate != null && _Assessment.DamageEstimate.Calculation != null &&
                            _Assessment.DamageEstimate.Calculation.Count > 0)
                        {
                            // Only the calculation typed MainCalculation is read; without one, the
                            // make code stays null and both amounts stay 0.
                            Calculation _Calculation = _Assessment.DamageEstimate.Calculation.FindEntity("CalculationType", CalculationTypeEnum.MainCalculation);
                            if (_Calculation != null)
                            {
                                _MnumMakeCode = _Calculation.ManufacturerText;
                                _GrandTotalExcludingVAT = _Calculation.GrandTotalExcludingVAT;
                                if (_Calculation.GeneralCosts != null)
                                    _MnumLabourHrs = _Calculation.GeneralCosts.TotalLabourAmt;
                            }
                        }
                        string _MnumClaimReference = _Assessment.Claim == null ? null : _Assessment.Claim.ClaimReferenceNumber;
                        string _MnumclaimType = _Assessment.Claim == null ? null : _Assessment.Claim.OtherReference;
                        string _MnumPolNr = _Assessment.Policy == null ? null : _Assessment.Policy.PolicyNumber;
                        string _MnumtPostCode = null;
                        // The postcode comes from the first insurance-type contact, and only when
                        // that contact has contact details.
                        EntityList _MnumPOCList = (EntityList)_Assessment.POC.FindEntities("ContactType", ContactTypeEnum.Insurance);
                        if (_MnumPOCList != null && _MnumPOCList.Count > 0 && (_MnumPOCList[0] as POC).ContactDetail != null)
                            _MnumtPostCode = (_MnumPOCList[0] as POC).ContactDetail.PostCode;
                    }
                }
            }
            catch (Exception e)
            {
                throw new DocumentSaverException(e);
            }
        }

        /// <summary>
        /// Assigns the assessment process to the user
        /// </summary>
        /// <param name="NewAssignedTo">id of the user (could be empty)</param>
        /// <param name="NewSnapshotId">Guid of snapshot once it has been saved</param>
        private void AssignAssessment(Guid NewAssignedTo, Guid NewSnapshotId)
        {
            // Guid.Empty means no assignee was found, so nothing is changed or logged.
            if (NewAssignedTo != Guid.Empty)
            {
                EntityList _AsSummaryList = this.m_Persistence.Search("Assessment_FK = :OBID", null, typeof(AssessmentSummary), null,
                                                                              new string[] { "OBID" },
                                                                              new object[] { this.DocumentOBID.ToByteArray() }, 0);
                if (_AsSummaryList != null && _AsSummaryList.Count > 0)
                {
                    AssessmentSummary _AssessmentSummary = _AsSummaryList[0] as AssessmentSummary;

                    EntityList _AeeBusRoleList = this.m_Persistence.Search("OBID = :OBID", null, typeof(AeeBusRole), null,
                                                                              new string[] { "OBID" },
                                                                              new object[] { NewAssignedTo.ToByteArray() }, 0);
                    // The user id must match an AeeBusRole OBID; if either the summary or the role
                    // is missing, the assignment is skipped without error.
                    if (_AeeBusRoleList != null && _AeeBusRoleList.Count > 0)
                    {
                        _AssessmentSummary.AddAssociated("AssignedTo", _AeeBusRoleList[0] as AeeBusRole);
                        this.m_Persistence.SaveEntity(_AssessmentSummary);

                        // The event records the new snapshot and the session, with the assignee's
                        // description as its value.
                        EventLogger.LogEvent(AeeEventTypeEnum.Assignment, NewSnapshotId, this.m_SessionId, "Assigned To", _AssessmentSummary.AssignedTo.Description);
                    }
                }
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Saves the document given in the parameters inside a single transaction
        /// </summary>
        /// <param name="DSParameters">Parameters describing the document to save</param>
        /// <param name="NewSnapshotId">Guid of the new snapshot</param>
        /// <returns>Result of the save</returns>
        public DocumentSaverResult Execute(DocumentSaverParameters DSParameters, out Guid NewSnapshotId)
        {
            // The argument check runs before the connection opens, so a bad document throws
            // without touching the database.
            NewSnapshotId = Guid.Empty;
            if (DSParameters.DocumentToSave == null || !(DSParameters.DocumentToSave.Root is Assessment))
                throw new DocumentSaverException("Document to save cannot be null, and the document root must be of type Assessment");

            // Opened before the try, so the finally only closes a connection that this call
            // opened.
            this.m_Persistence.OpenConnection();
            try
            {
                // A null, blank or whitespace-only terminal code falls back to the session's
                // terminal; if that lookup finds none, the terminal stays null.
                if (DSParameters.TerminalId != null && DSParameters.TerminalId.Trim() != string.Empty)
                {
                    this.m_TerminalId = DSParameters.TerminalId;
                }
                else
                {
                    this.m_Terminal = DocumentCommands.GetTerminalIdForSessionId(this.m_SessionId, this.m_Persistence);
                    if (this.m_Terminal != null)
                        this.m_TerminalId = this.m_Terminal.MasterTerminalId.TerminalId;
                }

                // Fills the user and company ids used for default assignment and for the
                // assignment-policy lookup.
                DocumentCommands.GetSessionDetails(this.m_SessionId, out this.m_UserId, out this.m_CompanyId, this.m_Persistence);
                this.m_Source = DSParameters.Source;
                this.m_PendingDocument = DSParameters.DocumentToSave;
                this.m_SaverDescription = DSParameters.SaverDescription;
                this.m_LockingSessionId = DSParameters.LockingSession;
                this.m_PreviousSnapshotId = DSParameters.PreviousSnapshotId;

                try
                {
                    // All database work from here to Commit shares one transaction. The pre-save
                    // step must come first because it sets the versioning mode and may change the
                    // root OID that the save and post-save steps read.
                    this.m_Persistence.Enlist(default(EnlistMethodEnum));
                    this.PerformPreSaveActions();
                    if (this.m_SaverResult == DocumentSaverResult.Ok)
                    {
                        NewSnapshotId = this.DoSaveDocument();
                        this.PerformPostSaveActions(NewSnapshotId);
                    }
                    this.m_Persistence.Commit();
                }
                catch (Exception e)
                {
                    // Abort only while a transaction is open; if Enlist itself failed there is
                    // nothing to roll back. The original error is wrapped either way.
                    if (this.m_Persistence.IsInTransaction())
                        this.m_Persistence.Abort();
                    throw new DocumentSaverException(e);
                }
            }
            finally
            {
                // Closed on success and on failure, including after the rethrow above.
                this.m_Persistence.CloseConnection();
            }
            // A skipped save returns the non-Ok result with NewSnapshotId still Empty.
            return this.m_SaverResult;
        }

        /// <summary>
        /// Saves the document given in the parameters as an update of the existing document
        /// </summary>
        /// <param name="DSParameters">Parameters describing the document to save</param>
        /// <param name="NewSnapshotId">Guid of the new snapshot</param>
        /// <returns>Result of the save</returns>
        public DocumentSaverResult Update(DocumentSaverParameters DSParameters, out Guid NewSnapshotId)
        {
            // Same sequence as Execute, except that UpdateDocument is set true just before the
            // save.
            NewSnapshotId = Guid.Empty;
            if (DSParameters.DocumentToSave == null || !(DSParameters.DocumentToSave.Root is Assessment))
                throw new DocumentSaverException("Document to save cannot be null, and the document root must be of type Assessment");

            this.m_Persistence.OpenConnection();
            try
            {
                if (DSParameters.TerminalId != null && DSParameters.TerminalId.Trim() != string.Empty)
                {
                    this.m_TerminalId = DSParameters.TerminalId;
                }
                else
                {
                    this.m_Terminal = DocumentCommands.GetTerminalIdForSessionId(this.m_SessionId, this.m_Persistence);
                    if (this.m_Terminal != null)
                        this.m_TerminalId = this.m_Terminal.MasterTerminalId.TerminalId;
                }

                DocumentCommands.GetSessionDetails(this.m_SessionId, out this.m_UserId, out this.m_CompanyId, this.m_Persistence);
                this.m_Source = DSParameters.Source;
                this.m_PendingDocument = DSParameters.DocumentToSave;
                this.m_SaverDescription = DSParameters.SaverDescription;
                this.m_LockingSessionId = DSParameters.LockingSession;
                this.m_PreviousSnapshotId = DSParameters.PreviousSnapshotId;

                try
                {
                    this.m_Persistence.Enlist(default(EnlistMethodEnum));
                    this.PerformPreSaveActions();
                    if (this.m_SaverResult == DocumentSaverResult.Ok)
                    {
                        // Set only after the pre-save step and the result check pass, and never
                        // cleared, so it stays true for any later call on this instance.
                        this._UpdateDocument = true;
                        NewSnapshotId = this.DoSaveDocument();
                        this.PerformPostSaveActions(NewSnapshotId);
                    }
                    this.m_Persistence.Commit();
                }
                catch (Exception e)
                {
                    if (this.m_Persistence.IsInTransaction())
                        this.m_Persistence.Abort();
                    throw new DocumentSaverException(e);
                }
            }
            finally
            {
                this.m_Persistence.CloseConnection();
            }
            return this.m_SaverResult;
        }
        #endregion
    }
}
