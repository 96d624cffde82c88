/*
 * Validates and then creates an assessment, keeping all inputs and results in public properties
 * that callers fill before the calls and read afterwards. ValidateInfo runs the middleware
 * pre-create check and sets IsValid on success. CreateAssessment re-runs that check when asked to
 * or when IsValid is still false, then calls the BeforeCreateAssessment hook and
 * DOCreateAssessment. DOCreateAssessment opens a data service session and its own connection,
 * saves NewAssessmentDocument by one of two save paths chosen per company, then calls
 * AfterCreateAssessment and commits, or aborts on failure. AfterCreateAssessment completes the
 * creation and records the create event, which needs BridgeUser to be set.
 */
namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.Create
{
    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.Configuration;
    using Garvidor.Common.Persistence;
    using Garvidor.Enterprise.Architectural;
    using Garvidor.Enterprise.Business.AssessmentStorageCommon.Events;
    using Garvidor.Enterprise.Common;
    using Garvidor.Enterprise.DataServices;
    using Garvidor.Enterprise.Entities;
	using Garvidor.Enterprise.Features;
    using Middleware = Garvidor.Enterprise.Architectural.DocumentCommands;
	using Garvidor.Enterprise.Database;
	using WorkFlowSaver;

    public class CreateAssessmentBase
    {
        protected const string WAN_ID = "WAN";
        protected const long WAN_MODULE = 97;

        /// <summary>
        /// GetValidateCodeError casts the first number of the middleware's error string straight to
        /// this enum, so member order must match those codes; None (0) stands for an empty result,
        /// and inserting a member would shift every later value.
        /// </summary>
        public enum ValidateCodeError
        {
            None = 0,
            DuplicateAssessmentInAssessment,
            DuplicateAssessmentInPreAssessment,
            DuplicateClaimReferenceNumber,
            InvalidCompanyAssigned,
            InvalidUserAsigned,
            CanNotAssignToThisCompany,
            CanNotAssignToPool,
        }

        // Public Properties
        public AssessmentDocument NewAssessmentDocument { get; set; }
        public Guid NewSnapshotId { get; set; }
        public string SavedDocumentXML { get; set; }
        public LockDetails lockInformation { get; set; }
        public Guid SessionId1 { get; set; }
        public AeeBusRole BridgeUser { get; set; }
        public AeeBusRole EventUser { get; set; }
        public string AssessmentNumber { get; set; }
        public string ClaimReferenceNumber { get; set; }
        public string CompanyCodeInsurer { get; set; }
        public string CompanyCodeAssigned { get; set; }
        public string UserAssigned { get; set; }
        public string PoolAssigned { get; set; }
        public bool ValidateClaimreferenceNumber { get; set; }
        public Guid AssignedCompanyId { get; set; }
        public Guid AssignedUserId { get; set; }
        public Guid NewAssessmentOBID { get; set; }           //Filled By AfterCreateAssessment() method
        public bool IsValid { get; set; }                     //Filled By ValidateInfo() method
        /// <summary>
        /// Only set when validation fails; a successful check leaves the earlier value in place.
        /// </summary>
        public string WAN { get; set; }                       //Filled By ValidateInfo() method

        // Properties that are sometimes filled in
        public Guid InitialStatus { get; set; }
        /// <summary>
        /// Passed as the event of the transaction saved by AfterCreateAssessment.
        /// </summary>
        public string CreateEvent { get; set; }
        public Guid ForcedStatus { get; set; }

        public CreateAssessmentBase()
        {
        }

        /// <summary>
        /// Stores only the six values the validation call needs; ids, users, the document and
        /// status must be set through the properties before CreateAssessment.
        /// </summary>
        public CreateAssessmentBase(string assessmentNumber, string claimReferenceNumber, string companyCodeInsurer, string companyCodeAssigned, string userAssigned, string poolAssigned)
        {
            this.AssessmentNumber = assessmentNumber;
            this.ClaimReferenceNumber = claimReferenceNumber;
            this.CompanyCodeInsurer = companyCodeInsurer;
            this.CompanyCodeAssigned = companyCodeAssigned;
            this.UserAssigned = userAssigned;
            this.PoolAssigned = poolAssigned;
        }

        /// <summary>
        /// An empty or null middleware result means valid. IsValid is only ever set to true here,
        /// never reset, so a later failing check leaves an earlier success in place.
        /// </summary>
        public string ValidateInfo(OraclePersistence inPersistence, out DateTime serverDatetIme)
        {
            string osWAN = String.Empty;
            // The duplicate claim reference check is switched by the
            // "ValidateDuplicatedClaimReferenceNumber" setting, defaulting to false, not by the
            // ValidateClaimreferenceNumber property.
            string result = Middleware.ValidateBeforeCreateAssessment(this.AssessmentNumber,  this.ClaimReferenceNumber, this.CompanyCodeInsurer,  this.CompanyCodeAssigned, this.UserAssigned, ConfigManager.GetBoolean("ValidateDuplicatedClaimReferenceNumber", false), this.PoolAssigned, inPersistence, out serverDatetIme, out osWAN);

            if (String.IsNullOrEmpty(result))
            {
                this.IsValid = true;
            }
            else
            {
                WAN = osWAN;
            }

            return result;
        }

        /// <summary>
        /// Same check as the overload above, but also hands the WAN value from the middleware back
        /// to the caller.
        /// </summary>
        public string ValidateInfo(OraclePersistence inPersistence, out DateTime serverDatetIme, out string osWAN)
        {
            string result = Middleware.ValidateBeforeCreateAssessment(this.AssessmentNumber,  this.ClaimReferenceNumber, this.CompanyCodeInsurer,  this.CompanyCodeAssigned, this.UserAssigned, ConfigManager.GetBoolean("ValidateDuplicatedClaimReferenceNumber", false), this.PoolAssigned, inPersistence, out serverDatetIme, out osWAN);

            if (String.IsNullOrEmpty(result))
            {
                this.IsValid = true;
            }
            else
            {
                WAN = osWAN;
            }

            return result;
        }

        /// <summary>
        /// Runs the same check but reduces the error string to its first code, so any further codes
        /// in the list are dropped.
        /// </summary>
        public ValidateCodeError ValidateInfoReturnCodeErrors(OraclePersistence inPersistence, out DateTime serverDatetIme)
        {
            string osWAN = String.Empty;
            string result = Middleware.ValidateBeforeCreateAssessment(this.AssessmentNumber, this.ClaimReferenceNumber, this.CompanyCodeInsurer, this.CompanyCodeAssigned, this.UserAssigned, ConfigManager.GetBoolean("ValidateDuplicatedClaimReferenceNumber", false), this.PoolAssigned, inPersistence, out serverDatetIme, out osWAN);

            if (String.IsNullOrEmpty(result))
            {
                this.IsValid = true;
            }
            else
            {
                WAN = osWAN;
            }

            return GetValidateCodeError(result);
        }

        /// <summary>
        /// The returned code comes from DOCreateAssessment; validation failures are thrown as
        /// CreateValidationException with the middleware message instead of being returned.
        /// </summary>
        public virtual ReturnCode CreateAssessment(bool reValidateInfo, OraclePersistence inPersistence)
        {
            ReturnCode result = ReturnCode.OK;
            // Clears the outputs of any earlier run so a failed run does not leave stale snapshot,
            // lock or XML values behind.
            NewSnapshotId = Guid.Empty;
            lockInformation = null;
            SavedDocumentXML = null;
            if (reValidateInfo || !IsValid)
            {
                DateTime serverDateTime;
                string validateErrorsMessage = this.ValidateInfo(inPersistence, out serverDateTime);
                if (!String.IsNullOrEmpty(validateErrorsMessage))
                {
                    throw new CreateValidationException(validateErrorsMessage);
                }
            }
            try
            {
                // The hook gets the caller's persistence, while DOCreateAssessment ignores it and
                // opens its own connection and transaction.
                this.BeforeCreateAssessment(inPersistence);
                result = this.DOCreateAssessment();
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }

        protected virtual ReturnCode DOCreateAssessment()
        {
            AeeBusRole CheckedAEEBusRole = null;
            ReturnCode result = ReturnCode.OK;
            lockInformation = null;
            AssessmentUploadType doUploadType = AssessmentUploadType.UploadProgramAssessment;
            Guid companySessionId = Guid.Empty;
            Guid BridgeSessionId = Guid.Empty;
            LogonData logon = null;
            ReturnCode t;
            Guid sessionCompanyId = Guid.Empty;
            // Without an InitialStatus the session is opened for the assigned company; otherwise
            // it is opened for the bridge user's company, so BridgeUser must be set in that case.
            if (this.InitialStatus == Guid.Empty)
            {
                t = UserServices.CreateDataServiceSession(AssignedCompanyId, out companySessionId, out logon);
                sessionCompanyId = AssignedCompanyId;
            }
            else
            {
                t = UserServices.CreateDataServiceSession(BridgeUser.Company.OBID, out companySessionId, out logon);
                sessionCompanyId = BridgeUser.Company.OBID;
            }

            // Going on needs both the SessionCreated code and a non-empty session id; otherwise
            // the method throws instead of returning a code.
            if (t == ReturnCode.SessionCreated && companySessionId != Guid.Empty)
            {
                using (AEPersistence aePersist1 = new AEPersistence(companySessionId))
                {
                    try
                    {
                        aePersist1.OpenConnection();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Failed to Open Connection", ex);
                    }

                    using (Garvidor.Enterprise.Common.EventCountStatistic stat = new Garvidor.Enterprise.Common.EventCountStatistic(CounterStatistic.NumberOfLogons, TimedStatistic.AverageLogonTime))
                    {
                        try
                        {
                            // Enlisting before any work puts the save and AfterCreateAssessment in
                            // one transaction, which the commit or abort below ends.
                            aePersist1.Enlist(EnlistMethodEnum.Delegate);

                            // The check also returns the role used by both save paths; an invalid
                            // session gives InvalidSessionId with no save.
                            if (UserServices.IsSessionIdValid(companySessionId, out CheckedAEEBusRole, aePersist1) == false)
                            {
                                result = ReturnCode.InvalidSessionId;
                                NewSnapshotId = Guid.Empty;
                                SavedDocumentXML = null;
                            }
                            else
                            {
                                // Created on both paths but only used by the older import path
                                // below.
                                IDataImporter importer = DataImporterFactory.GetDataImporterInstance(ImporterDataType.Assessment_Soltarex);
                                object snapId = null;
                                object docXML = null;

                                // The document root is treated as an Assessment: its owner becomes
                                // the session's company and an empty AssessmentTag is added when
                                // none exists.
                                if (NewAssessmentDocument != null)
                                {
                                    (NewAssessmentDocument.Root as Assessment).Owner = logon.AeeBusRole.Company;
                                    if ((NewAssessmentDocument.Root as Assessment).AssessmentTag == null)
                                        (NewAssessmentDocument.Root as Assessment).AddAssociated("AssessmentTag", new AssessmentTag());
                                }

                                // The per-company "NewSave" feature chooses between the workflow
                                // saver and the data importer.
                                bool useNewSave = UseNewSave(logon.AeeBusRole.Company.OBID);
                                if (useNewSave)
                                {
                                    WfSaverBase docWF = new WfSaverBase(Guid.Empty, aePersist1, NewAssessmentDocument, false, CheckedAEEBusRole);

                                    WorkFlowSaver.DocumentSaverResult docWFResult = docWF.ExecuteSave();
                                    NewSnapshotId = docWF.NewSnapshotId;
                                    if (docWFResult != WorkFlowSaver.DocumentSaverResult.Ok)
                                    {
                                        result = ReturnCode.SaveFailed;
                                    }
                                }
                                else
                                {
                                    Garvidor.Enterprise.Architectural.DocumentSaverResult saveResult = importer.ImportData(null, aePersist1, NewAssessmentDocument, AssessmentStorageHelper.MapUploadType(doUploadType), CheckedAEEBusRole.Description, Guid.Empty, BridgeSessionId, out snapId, out docXML);
                                    // The importer must return the snapshot id as a boxed Guid;
                                    // the unboxing cast throws otherwise.
                                    NewSnapshotId = (Guid)snapId;
                                    SavedDocumentXML = docXML as string;
                                    // Only an Error result counts as a failure; any other importer
                                    // result is treated as a successful save.
                                    if (saveResult == Garvidor.Enterprise.Architectural.DocumentSaverResult.Error)
                                    {
                                        result = ReturnCode.SaveFailed;
                                    }
                                }
                            }

                            // AfterCreateAssessment runs before the commit, so if it throws, the
                            // catch below aborts the whole creation.
                            if (result == ReturnCode.OK)
                            {
                                AfterCreateAssessment(aePersist1);
                                aePersist1.Commit();
                            }
                            else if (aePersist1.IsInTransaction())
                            {
                                // A failed save or an invalid session rolls back whatever the
                                // transaction holds.
                                aePersist1.Abort();
                            }
                        }
                        catch (Exception)
                        {
                            // Any exception aborts an open transaction and is rethrown; the
                            // finally block closes the connection on every path.
                            if (aePersist1.IsInTransaction())
                                aePersist1.Abort();
                            throw;
                        }
                        finally
                        {
                            aePersist1.CloseConnection();
                        }
                    }
                }
            }
            else
            {
                throw new Exception("Conection for companyId not established");
            }

            return result;
        }

        /// <summary>
        /// Empty hook for derived classes, run after validation and before the save.
        /// </summary>
        public virtual void BeforeCreateAssessment(OraclePersistence inPersistence)
        {
        }

        /// <summary>
        /// Uses NewSnapshotId from the save to finish the creation, which yields the new assessment
        /// id; BridgeUser's company is passed even when EventUser is set.
        /// </summary>
        public virtual void AfterCreateAssessment(OraclePersistence aePersist)
        {
            Guid newAssessment = Guid.Empty;

            Middleware.FinishAssessmentCreation(NewSnapshotId, AssignedUserId, BridgeUser.Company.OBID, InitialStatus, aePersist, out newAssessment);
            AssessmentStorageCommon.Events.Transactions transaction = new AssessmentStorageCommon.Events.Transactions();

            // The create event is recorded under EventUser when one is given, else under
            // BridgeUser.
            if (EventUser != null)
                transaction.SaveTransaction(newAssessment, CreateEvent, EventUser);
            else
                transaction.SaveTransaction(newAssessment, CreateEvent, BridgeUser);

            NewAssessmentOBID = newAssessment;
        }

        /// <summary>
        /// Takes the text before the first comma as the code, so "2,..." gives
        /// DuplicateAssessmentInPreAssessment; a non-numeric first part throws, and a number
        /// outside the enum is still cast without error.
        /// </summary>
        public ValidateCodeError GetValidateCodeError(string errors)
        {
            ValidateCodeError result = ValidateCodeError.None;
            if (!String.IsNullOrEmpty(errors))
            {
                string[] errorCodes = errors.Split(',');
                int errorCode = Convert.ToInt32(errorCodes[0]);
                result = (ValidateCodeError)errorCode;
            }
            return result;
        }

        /// <summary>
        /// Returns false when the feature is missing or its CustomData is empty, and also when
        /// CustomData does not parse as a boolean, since that exception is swallowed; "True" or
        /// "true" turns the new save on.
        /// </summary>
        private bool UseNewSave(Guid idCompany)
        {
            bool useNewSave = false;

            //check configuration
            FeaturesByCompanyResolver fbcResolver = new FeaturesByCompanyResolver();
            string customData = string.Empty;
            FeaturesByCompany file = fbcResolver.GetFeatureByCompany(idCompany, "NewSave", true);
	        if (file != null && !string.IsNullOrEmpty(file.CustomData))
            {
                try
                {
                    useNewSave = Convert.ToBoolean(file.CustomData);
                }
                catch
                {
                    //DO NOTHING
                }
            }
            return useNewSave;
        }		
    }
}
