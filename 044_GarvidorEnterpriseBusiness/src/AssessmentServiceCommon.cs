/*
 * Builds and normalises assessment entity documents. It copies an existing document under a new
 * assessment number and originator, creates a blank one, and fills missing mandatory values with
 * defaults. CopyAssessment validates the options, registers associations to skip on a fresh
 * AssessmentDocument, deep-copies the source into it, rewrites identifying attributes through
 * SetAssessmentAttributes and finally runs CheckAssessmentForDefaults. CreateBlankAssessment ends
 * with the same defaults pass. Argument checks throw before any work starts, while failures inside
 * the main bodies are caught and rethrown wrapped in AssessmentServiceCommonException.
 * ConfigManager settings decide the VAT rates and whether an IndiaClaim is added.
 */
using System;
using System.Diagnostics;

using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;

using Garvidor.Enterprise.Common;

namespace Garvidor.Enterprise.Business
{
    public class AssessmentServiceCommon
    {
        /// <summary>
        /// Shared length rule for the assessment number and originator: null or empty throws, and
        /// so does anything over 8 characters, so "ABCD1234" passes and "ABCD12345" fails. The flag
        /// only picks the label used in the message.
        /// </summary>
        private static void ValidateAssessmentNumberOriginator(string Test, bool IsAssessmentNumber)
        {
            if (string.IsNullOrEmpty(Test))
                throw new AssessmentServiceCommonException(
                    (IsAssessmentNumber ? "Assessment Number" : "Originator") + " Cannot be null");

            if (Test.Length > 8)
                throw new AssessmentServiceCommonException(
                    (IsAssessmentNumber ? "Assessment Number" : "Originator") + " Cannot be longer than 8 characters");
        }

        /// <summary>
        /// Registers associations that the deep copy leaves out: the assessment's work provider,
        /// image header, attachment header and local notes, and the estimate's Calculation and
        /// TTSCalc entries. CopyAssessment calls it on the empty target before DeepCopyFrom.
        /// </summary>
        private static void BuildFullCopyDocument(EntityDocument Source)
        {
            Source.AddSkippableAssociation(typeof(Assessment), "WorkProvider");
            Source.AddSkippableAssociation(typeof(Assessment), "ZendarexImageHeader");
            Source.AddSkippableAssociation(typeof(Assessment), "AttachmentHeader");
            Source.AddSkippableAssociation(typeof(Assessment), "LocalNote");
            Source.AddSkippableAssociation(typeof(DamageEstimate), "Calculation");
            Source.AddSkippableAssociation(typeof(DamageEstimate), "TTSCalc");
        }

        /// <summary>
        /// Uses the same skip list and adds the estimate's Repair entries, for copies made without
        /// repair details.
        /// </summary>
        private static void BuildCopyNoRepairDocument(EntityDocument Source)
        {
            BuildFullCopyDocument(Source);
            Source.AddSkippableAssociation(typeof(DamageEstimate), "Repair");
        }

        /// <summary>
        /// Applies the options to the freshly copied root. Text values are upper-cased, so an
        /// originator "ab12" sets Originator, LastUpdatedBy and CreatorSiteId to "AB12", while
        /// WorkstationVersion takes it as passed, giving "ab12/1". Claim and plate values are
        /// written only when the copy already has a Claim or Vehicle, because neither is created
        /// here.
        /// </summary>
        private static void SetAssessmentAttributes(Assessment assessment, CopyAssessmentOptions options)
        {            
            if (options.NewAssessmentNumber != null)
                assessment.AssessmentNumber = options.NewAssessmentNumber.ToUpper();

            if (options.NewOriginator != null)
                assessment.Originator = options.NewOriginator.ToUpper();

            if (options.CustomerNumber != null)
                assessment.CustomerNumber = options.CustomerNumber.ToUpper();

            // DateTime.MinValue is the options default and means no update date was given, so
            // LastUpdatedDate keeps the copied value.
            if(options.UpdatedDate != DateTime.MinValue)
                assessment.LastUpdatedDate = options.UpdatedDate;

            if (options.NewClaimReferenceNumber != null && assessment.Claim != null)
                assessment.Claim.ClaimReferenceNumber = options.NewClaimReferenceNumber.ToUpper();

            if (options.NewPlateNumber != null && assessment.Vehicle != null)
                assessment.Vehicle.Registration = options.NewPlateNumber.ToUpper();

            if (options.NewOriginator != null)
            {
                assessment.LastUpdatedBy = options.NewOriginator.ToUpper();
                assessment.WorkstationVersion = string.Format("{0}/1", options.NewOriginator);
                assessment.CreatorSiteId = options.NewOriginator.ToUpper();
            }
            
            if (options.ZeroTransmissionFlag)
                assessment.TransmissionFlag = 0;
            
            if (options.SetStatePartial)
                assessment.State = AssessmentStateEnum.Partial;
            
            // UserStatus is cleared unless the caller asks for it; IncludeUserStatus defaults to
            // false.
            if (!options.IncludeUserStatus)
                assessment.UserStatus = null;

            // When repair details are copied, every salvage part under each repair is deleted, so
            // the new assessment carries the repairs without their salvage parts.
            if (options.IncludeRepairDetails)
            {
                if (assessment.DamageEstimate != null)
                {
                    foreach (Repair rp in assessment.DamageEstimate.Repair)
                    {                        
                        if (rp.SalvagePart != null)
                        {
                            foreach (SalvagePart sp in rp.SalvagePart)
                            {
                                sp.Delete();
                            }
                        }
                    }
                }
            }

            if (assessment.Vehicle != null)
            {
                if (assessment.Vehicle.Salvage != null)
                {
                    // Setting the ZendarexSalvageId to null guarantees that our salvage is added when this assessment is loaded.
                    assessment.Vehicle.Salvage.Attributes["ZendarexSalvageId"].Value = null;
                }
            }

            // MarkUnread defaults to true, so a copy is flagged unread unless the caller turns the
            // option off; setting it to false leaves the copied UnRead value.
            if (options.MarkUnread)
                assessment.UnRead = true;
        }

        /// <summary>
        /// Copies an assessment and calls the CheckForDefaults method.
        /// </summary>
        /// <param name="Source">Assessment Document to be copied</param>
        /// <param name="Options">Options that control the copy process</param>
        /// <returns></returns>
        public static EntityDocument CopyAssessment(EntityDocument Source, CopyAssessmentOptions Options)
        {
            // These argument checks run outside the try below, so they reach the caller as thrown
            // rather than wrapped. All five text options must be non-null. An empty string passes
            // here, but an empty number or originator is then rejected by the length validator.
            if (Options == null)
                throw new AssessmentServiceCommonException("Error: Options cannot be null");

            if (Options.NewAssessmentNumber == null)
                throw new AssessmentServiceCommonException("New assessment number cannot be null");

            if (Options.NewOriginator == null)
                throw new AssessmentServiceCommonException("New originator cannot be null");

            if (Options.CustomerNumber == null)
                throw new AssessmentServiceCommonException("Customer number cannot be null");

            if (Options.NewClaimReferenceNumber == null)
                throw new AssessmentServiceCommonException("Claim Reference number cannot be null");

            if (Options.NewPlateNumber == null)
                throw new AssessmentServiceCommonException("Registration number cannot be null");

            // Check the new Assessment and Originator to conform to Exchange rules (8 chars max)
            ValidateAssessmentNumberOriginator(Options.NewAssessmentNumber, true);
            ValidateAssessmentNumberOriginator(Options.NewOriginator, false);

            // The copy target is a new document, and the skip list is registered on it before
            // copying.
            EntityDocument localSource = new AssessmentDocument();
            try
            {
                // Only IncludeAll and IncludeRepairDetails steer this choice. With all four bits
                // set (15) nothing is skipped. Otherwise bit 1 selects the six-entry skip list,
                // and without that bit Repair is skipped as well. For example, InclusionOptions 3
                // (repair details plus images) skips the same associations as 1.
                if (!Options.IncludeAll)
                {
                    if (Options.IncludeRepairDetails)
                        BuildFullCopyDocument(localSource);
                    else
                        BuildCopyNoRepairDocument(localSource);
                }
                  
                localSource.DeepCopyFrom(Source, DeepCopyFlags.ExcludeDocumentAttributes | 
                    DeepCopyFlags.ExcludeEntityState | DeepCopyFlags.SetClean);
                // The copy is made without document attributes or entity state and is then put in
                // the Loaded state before any attribute is changed.
                localSource.PersistenceHelper.RestoreState(Entity.EntityState.Loaded, true);

                // The cast uses as, so a copied root that is not an Assessment yields null and the
                // next call fails inside the try, surfacing as the wrapped exception.
                Assessment actualSource = localSource.Root as Assessment;

                SetAssessmentAttributes(actualSource, Options);

                Authorisation auth = actualSource.Authorisation;

                // An Authorisation is added when the copy lacks one, so the optional Initial
                // status below has a target.
                if (auth == null)
                    auth = actualSource.AddAssociated("Authorisation") 
                        as Authorisation;

                if (Options.SetAuthorisationInitial)
                    auth.AuthorisationStatus = AuthorisationStatusEnum.Initial;

                // WorkProvider is skipped from the copy unless IncludeAll is set, so a supplied
                // provider is attached here instead.
                if (Options.NewWorkProvider != null)
                    actualSource.AddAssociated("WorkProvider", Options.NewWorkProvider);

                //Ensure that any settings contained in the Assessment or Mail XML are implicitly applied here, too.
                CheckAssessmentForDefaults(localSource);
            }
            catch (Exception ex)
            {
                // Any failure after validation, including errors from the defaults pass, is passed
                // into a new AssessmentServiceCommonException.
                throw new AssessmentServiceCommonException(ex);
            }
            return localSource;
        }

        /// <summary>
        /// Performs a run-time check of an assessment file to ensure that
        /// all mandatory fields are populated, particularly useful if creating
        /// the assessment from scratch (as opposed to merging it with existing data).
        /// Adds root-level POC and DamageEstimate objects if necessary.
        /// </summary>
        /// <param name="Source"></param>
        public static void CheckAssessmentForDefaults(EntityDocument Source)
        {
            try
            {
                // The pass fills gaps. Each missing child entity is added: Authorisation,
                // DamageEstimate with its Rate, Vehicle with its Salvage, Claim, Policy and the
                // repairer POC. Attributes other than the VAT rates are set only while their Value
                // is null, so values already present are kept.
                Assessment certainSource = Source.Root as Assessment;
                
                // This throw sits inside the try, so the catch below passes it into a second
                // AssessmentServiceCommonException.
                if (certainSource == null)
                    throw new AssessmentServiceCommonException("Document Root Cannot Be Null");

                Authorisation auth = certainSource.Authorisation;

                if (auth == null)
                    auth = certainSource.AddAssociated("Authorisation")
                        as Authorisation;

                if (auth.Attributes["AuthorisationStatus"].Value == null)
                    auth.AuthorisationStatus = AuthorisationStatusEnum.Initial;

                if (auth.Attributes["RepairsAuthorised"].Value == null)
                    auth.RepairsAuthorised = RepairsAuthorisedEnum.NotAuthorised;

                DamageEstimate damageEstimate = certainSource.DamageEstimate;

                if (damageEstimate == null)
                    damageEstimate = certainSource.AddAssociated("DamageEstimate")
                        as DamageEstimate;

                Rate rate = damageEstimate.Rate;

                if (rate == null)
                    rate = damageEstimate.AddAssociated("Rate")
                        as Rate;
            
                // The two VAT switches are applied in order, and both overwrite existing rates.
                // The multiple-rates switch reads the labour and material rates and takes
                // PaintMatVATRate from its own key, passing the material rate as the fallback. The
                // after-market switch then sets paint material to 0. With both on and
                // MaterialVATRate 20, paint material ends at 0, not 20.
                if (ConfigManager.GetBoolean("UseMultipleVATRates", false))
                {
                    rate.LabourVATRate = ConfigManager.Get<double>("LabourVATRate");
                    rate.MaterialVATRate = ConfigManager.Get<double>("MaterialVATRate");
                    double paintMatVATRate = rate.MaterialVATRate;
                    paintMatVATRate = ConfigManager.Get("PaintMatVATRate", paintMatVATRate);
                    rate.PaintMatVATRate = paintMatVATRate;
                }

                if (ConfigManager.GetBoolean("UseAfterMarketVATRates", false))
                {
                    rate.LabourVATRate = ConfigManager.Get<double>("LabourVATRate");
                    rate.MaterialVATRate = ConfigManager.Get<double>("MaterialVATRate");
                    rate.PaintMatVATRate = 0;
                }
            
               
                Vehicle vehicle = certainSource.Vehicle;

                if (vehicle == null)
                    vehicle = certainSource.AddAssociated("Vehicle")
                        as Vehicle;

                // The odometer and VIN defaults differ: when neither the value nor the flag is
                // present, OdometerTBA becomes false but VINTBA becomes true.
                if (vehicle.Attributes["Odometer"].Value == null &&
                    vehicle.Attributes["OdometerTBA"].Value == null)
                    vehicle.OdometerTBA = false;

                if (vehicle.Attributes["VIN"].Value == null &&
                    vehicle.Attributes["VINTBA"].Value == null)
                    vehicle.VINTBA = true;

                if (vehicle.Attributes["GearBox"].Value == null)
                    vehicle.GearBox = VehicleGearBoxEnum.NA;

                Salvage salvage = vehicle.Salvage;

                if (salvage == null)
                    salvage = vehicle.AddAssociated("Salvage") as Salvage;

                if (salvage.Attributes["CashInLieuFlag"].Value == null)
                    salvage.CashInLieuFlag = false;

                if (salvage.Attributes["ValueAgreed"].Value == null)
                    salvage.ValueAgreedFlag = false;

                if (salvage.Attributes["OwnerRetainsSalvage"].Value == null)
                    salvage.OwnerRetainsSalvageFlag = false;

                if (salvage.Attributes["MayMoveSalvage"].Value == null)
                    salvage.MayMoveSalvage = false;

                if (salvage.Attributes["NetworkToSalvageAgent"].Value == null)
                    salvage.NetworkToSalvageAgent = false;

                if (salvage.Attributes["DailyStorageTBA"].Value == null)
                    salvage.DailyStorageTBA = false;

                if (salvage.Attributes["TotalStorageTBA"].Value == null)
                    salvage.TotalStorageTBA = false;


                Claim claim = certainSource.Claim;

                if (claim == null)
                    claim = certainSource.AddAssociated("Claim")
                        as Claim;

                // A missing incident date is marked to be advised, while a missing inspection date
                // is filled with the current local time of the machine running the code.
                if (claim.Attributes["DateOfIncident"].Value == null &&
                    claim.Attributes["DateOfIncidentTBA"].Value == null)
                    claim.DateOfIncidentTBA = true;

                if (claim.Attributes["DateOfInspection"].Value == null)
                    claim.DateOfInspection = System.DateTime.Now;

                if (claim.Attributes["InspectionRequest"].Value == null)
                    claim.InspectionRequest = false;

                if (claim.Attributes["InspectionSiteVehPresent"].Value == null)
                    claim.InspectionSiteVehPresent = false;

                if (claim.Attributes["IOTReference"].Value == null)
                    claim.IOTReference = IOTReferenceEnum.Initial;

                if (claim.Attributes["RepairerTBA"].Value == null)
                    claim.RepairerTBA = false;

                if (claim.Attributes["RepairEstCostTBA"].Value == null &&
                    claim.Attributes["RepairEstCost"].Value == null)
                    claim.RepairEstCostTBA = false;

                // With AdministrativeDetails enabled, the first IndiaClaim in the collection is
                // used, or one is added when the collection is empty.
                if (ConfigManager.GetBoolean("AdministrativeDetails", false))
                {
                    IndiaClaim indiaClaim = certainSource.IndiaClaim.Count > 0 ? certainSource.IndiaClaim[0] : null;
                    if (indiaClaim == null)
                        indiaClaim = certainSource.AddAssociated("IndiaClaim")
                            as IndiaClaim;

                    if (indiaClaim.Attributes["ClaimFormVerified"].Value == null)
                        indiaClaim.ClaimFormVerified = false;

                    if (indiaClaim.Attributes["PreviousAccident"].Value == null)
                        indiaClaim.PreviousAccident = false;
                }
                                   
                Policy policy = certainSource.Policy;

                if (policy == null)
                    policy = certainSource.AddAssociated("Policy")
                        as Policy;

                if (policy.Attributes["VATStatus"].Value == null)
                    policy.VATStatus = VATStatusEnum.VATRegistered;

                // The repairer contact is looked up in the POC list by ContactType Repairer. When
                // none is found, a new RepairerContact with that type is created and attached, so
                // a later pass finds it instead of adding another.
                RepairerContact rc = (DocumentEntity)certainSource.POC.FindEntity("ContactType",
                    ContactTypeEnum.Repairer) as RepairerContact;

                if (rc == null)
                {
                    rc = new RepairerContact();
                    rc.ContactType = ContactTypeEnum.Repairer;
                    certainSource.AddAssociated("POC", rc);
                }

                if (rc.Attributes["AbleToAuthorise"].Value == null)
                    rc.AbleToAuthorise = RepairerAbleToAuthoriseEnum.NotKnown;                
            }
            catch (Exception ex)
            {
                throw new AssessmentServiceCommonException(ex);
            }
        }

        /// <summary>
        /// Performs a run-time check of a Mail file, particulary with Exchange filters in mind,
        /// to ensure that all mandatory fields are populated
        /// </summary>
        /// <param name="source"></param>
        public static void CheckMailForDefaults(EntityDocument source)
        {
            try
            {
                Assessment certainSource = source.Root as Assessment;

                if (certainSource == null)
                    throw new AssessmentServiceCommonException("Document Root Cannot Be Null");

                DamageEstimate damageEstimate = certainSource.DamageEstimate;

                // A missing DamageEstimate or Calculation list leaves the document unchanged.
                // Otherwise every calculation without a CalculationType is set to Estimate.
                if (damageEstimate != null)
                {
                    EntityList calculations = damageEstimate.Calculation;
                    if (calculations != null)
                    {
                        foreach (Calculation calculation in calculations)
                        {
                            // Debug.Assert is compiled only into debug builds. In other builds a
                            // missing attribute entry makes the next line throw, and the catch
                            // wraps that exception.
                            Debug.Assert(calculation.Attributes["CalculationType"] != null);
                            if (calculation.Attributes["CalculationType"].Value == null)
                            {
                                //Application should be detecting this attributre anyway, but the filter bureau expects this import to detect
                                //this calculation as a valid estimate document
                                calculation.Attributes["CalculationType"].Value = CalculationTypeEnum.Estimate;
                            }
                        }
                    }                   
                }     
            }
            catch (Exception ex)
            {
                throw new AssessmentServiceCommonException(ex);
            }
        }

        /// <summary>
        /// Creates a minimum assessment containing only the root node, and the minimum
        /// call from the CheckAssessmentForDefaults method.
        /// </summary>
        /// <param name="AssessmentNumber"></param>
        /// <param name="Originator"></param>
        /// <param name="CustomerNumber"></param>
        /// <param name="WProvider"></param>
        /// <param name="currency"></param>
        /// <param name="creationDate"></param>
        /// <returns></returns>
        public static EntityDocument CreateBlankAssessment(string AssessmentNumber, string Originator, string CustomerNumber, WorkProvider WProvider, Garvidor.Enterprise.Entities.CurrencyDefinition currency, DateTime creationDate)
        {
            // Check the new Assessment and Originator to conform to Exchange rules (8 chars max)
            ValidateAssessmentNumberOriginator(AssessmentNumber, true);
            ValidateAssessmentNumberOriginator(Originator, false);

            // Validation runs before the try, so a bad number or originator throws unwrapped. The
            // number, originator, site ID and WorkstationVersion are upper-cased, so "ab12" gives
            // "AB12/1". CustomerNumber is stored as given and is not checked.
            AssessmentDocument tb = new AssessmentDocument();

            try
            {
                tb.Root.Attributes["AssessmentNumber"].Value = AssessmentNumber.ToUpper();
                tb.Root.Attributes["Originator"].Value = Originator.ToUpper();
                tb.Root.Attributes["CreatorSiteID"].Value = Originator.ToUpper();
                tb.Root.Attributes["CustomerNumber"].Value = CustomerNumber;
                tb.Root.Attributes["State"].Value = AssessmentStateEnum.Partial; //Partial Is the only valid AssessmentStateEnum Value for Create Assessment
                tb.Root.Attributes["WorkstationVersion"].Value = string.Format("{0}/1", Originator.ToUpper());
                tb.Root.Attributes["CreationDate"].Value = creationDate;

                // Authorisation is added and set to Initial here. The work provider and currency
                // are attached only when non-null. The defaults pass below then adds the remaining
                // child entities and default flags.
                Authorisation auth = tb.Root.AddAssociated("Authorisation")
                    as Authorisation;

                auth.AuthorisationStatus = AuthorisationStatusEnum.Initial;
                if (WProvider != null)
                {                    
                    tb.Root.AddAssociated("WorkProvider", WProvider);                    
                }
                if (currency != null)
                {
                    tb.Root.AddAssociated("CurrencyDefinition", currency);  
                }

                // Ensure that any settings contained in the Assessment or Mail XML are implicitly applied here, too.
                CheckAssessmentForDefaults(tb);

                return tb;
            }
            catch (Exception ex)
            {
                throw new AssessmentServiceCommonException(ex);
            }
        }

        /// <summary>
        /// Does most work for determining if an estimate has "recently" been calculated and as a result, 
        /// contains complete assessment details.  This excludes parked and forwarded assessments that lack details.
        /// This method was adapted from BallocDll method that existed to determine if an assessment file should be sent from a workstation.
        /// </summary>
        /// <param name="assessment">Assessment to check for incompleteness.</param>
        public static bool AssessmentHasBeenCalculated(Assessment assessment)
        {
            // The checks run left to right with short-circuiting, so a missing estimate or a null
            // or empty Calculation list stops evaluation before element 0 is indexed. A
            // calculation counts only if the first entry has a GrandTotalIncludingVAT value; later
            // entries are not examined.
            return (assessment.DamageEstimate != null
                && assessment.DamageEstimate.Calculation != null
                && assessment.DamageEstimate.Calculation.Count > 0
                && assessment.DamageEstimate.Calculation[0].Attributes["GrandTotalIncludingVAT"].Value != null
                && (!assessment.IsManualVehicle() 
                    || Garvidor.Enterprise.Common.ConfigHelper.GetManualCalculationType() != ManualCalculationType.AddOns 
                    || assessment.DamageEstimate.Calculation[0].Attributes["GrandTotalIncludingVAT"].Value != null)
                    );
        }
    }
}
