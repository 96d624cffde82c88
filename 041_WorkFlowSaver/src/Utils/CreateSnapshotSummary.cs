/*
 * Builds one SnapshotAssessmentSummary from three inputs: an assessment snapshot, the assessment
 * document whose root is cast to Assessment, and the assessment's JSON text. The constructor
 * captures the inputs. Create first copies the snapshot's identity and the JSON. Then, only when
 * the document has a root, a series of Fill methods each copy values from one part of the
 * assessment, such as the claim, vehicle, policy, model, contacts or damage-estimate calculation.
 * Values whose IsNull flag is set, or whose source object is null, are skipped, so the summary
 * keeps its own defaults for them. Utilities.CreateAndSaveSnapshotAssessmentSummary builds one of
 * these per new snapshot and saves the result.
 */
using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;

namespace WorkFlowSaver.Utils
{
    /// <summary>
    /// The summary instance is created once in the constructor, and Create fills and returns that
    /// same instance, so a second call to Create writes into the object it already returned.
    /// </summary>
    public class CreateSnapshotSummary
    {
        private SnapshotAssessmentSummary _snapshotAssessmentSummary;
        private AssessmentSnapshot _snapshot;
        private EntityDocument _assessmentDocument;
        private Assessment _assessment;
        private string _jsonAssessment;


        /// <summary>
        /// The direct cast throws InvalidCastException when the root is not an Assessment; a null
        /// root leaves _assessment null, and Create then fills only the main information.
        /// </summary>
        public CreateSnapshotSummary(AssessmentSnapshot snapshot, EntityDocument assessmentDocument, string jsonAssessment)
        {
            this._snapshotAssessmentSummary = new SnapshotAssessmentSummary();
            this._snapshot = snapshot;
            this._assessmentDocument = assessmentDocument;
            this._assessment = (Assessment) _assessmentDocument.Root;
            this._jsonAssessment = jsonAssessment;
        }

        /// <summary>
        /// Main information is copied even without an assessment. Every other step needs
        /// _assessment, which is why they sit inside the null check.
        /// </summary>
        public SnapshotAssessmentSummary Create()
        {
            FillMainInformation();
            if (_assessment != null)
            {
                FillAssessmentInformation();
                FillDamageEstimateInformation();
                FillAuthorisationInformation();
                FillClaimInformation();
                FillVehicleInformation();
                FillPolicyInformation();
                FillModelInformation();
                FillRepairerInformation();
                FillCalculationInformation();
            }

            return _snapshotAssessmentSummary;
        }

        private void FillMainInformation()
        {
            // The summary takes the snapshot's OBID, so the summary row and the snapshot share one
            // id; OnOIDChanged is called right after the OID is changed.
            _snapshotAssessmentSummary.OID.OBID = _snapshot.OID.OBID;
            _snapshotAssessmentSummary.OnOIDChanged();
            _snapshotAssessmentSummary.BranchId = _snapshot.BranchId;
            _snapshotAssessmentSummary.DocumentId = _snapshot.DocumentId;
            _snapshotAssessmentSummary.DVC = _snapshot.DVC;
            _snapshotAssessmentSummary.Parked = _snapshot.Parked;
            _snapshotAssessmentSummary.DocumentType = _snapshot.DocumentType;
            // The JSON text is stored exactly as passed in; nothing here checks it against the
            // document.
            _snapshotAssessmentSummary.AssessmentData = _jsonAssessment;

        }

        private void FillAssessmentInformation()
        {
            _snapshotAssessmentSummary.LastUpdatedDate = _assessment.LastUpdatedDate;
            _snapshotAssessmentSummary.LastUpdatedBy = _assessment.LastUpdatedBy;
            _snapshotAssessmentSummary.WorkstationVersion = _assessment.WorkstationVersion;
            
            // Each field is copied only when its IsNull flag is clear, so unset values in the
            // assessment never overwrite the summary's defaults.
            if (!_assessment.IsNull.UnRead) _snapshotAssessmentSummary.UnRead = _assessment.UnRead;            
            if (!_assessment.IsNull.State) _snapshotAssessmentSummary.State = _assessment.State;
            if (!_assessment.IsNull.UserStatus) _snapshotAssessmentSummary.UserStatus = _assessment.UserStatus;
            // The work provider is attached as an associated entity under the key "WorkProvider",
            // not copied into a field.
            if (_assessment.WorkProvider != null) _snapshotAssessmentSummary.AddAssociated("WorkProvider", _assessment.WorkProvider);
            if (!_assessment.IsNull.AssessmentType) _snapshotAssessmentSummary.AssessmentType = _assessment.AssessmentType;

            // EventType is read through Events, so it is copied only when an Events object exists.
            if (_assessment.Events != null)
                _snapshotAssessmentSummary.EventType = _assessment.Events.EventType;
            if (!_assessment.IsNull.WAN) _snapshotAssessmentSummary.WAN = _assessment.WAN;
        }

        private void FillDamageEstimateInformation()
        {
            if (_assessment.DamageEstimate != null){                
                    if (!_assessment.DamageEstimate.IsNull.PaymentDate) _snapshotAssessmentSummary.PaymentDate = _assessment.DamageEstimate.PaymentDate;
                    if (!_assessment.DamageEstimate.IsNull.CompletionDate) _snapshotAssessmentSummary.CompletionDate = _assessment.DamageEstimate.CompletionDate;
            }
        }

        private void FillAuthorisationInformation()
        {
            if (_assessment.Authorisation != null)
            {         
                if (!_assessment.Authorisation.IsNull.AuthorisationStatus) _snapshotAssessmentSummary.AuthorisationStatus = _assessment.Authorisation.AuthorisationStatus;
                 // WFStatus is attached as an associated entity, like WorkProvider; AuthReason is
                 // tested by reference rather than by an IsNull flag.
                 if (_assessment.Authorisation.WFStatus != null) _snapshotAssessmentSummary.AddAssociated("WFStatus", _assessment.Authorisation.WFStatus);
                 if (_assessment.Authorisation.AuthReason != null) _snapshotAssessmentSummary.AuthReason = _assessment.Authorisation.AuthReason;

            }
        }

        private void FillClaimInformation()
        {
            Claim claim = _assessment?.Claim;
            if (claim != null)
            {
                if (!claim.IsNull.OtherReference) _snapshotAssessmentSummary.OtherReference = claim.OtherReference;
                // The claim reference is upper-cased with the current culture, so "ab12x" is
                // stored as "AB12X"; Registration and PolicyNumber are treated the same way.
                if (!claim.IsNull.ClaimReferenceNumber) _snapshotAssessmentSummary.ClaimReferenceNumber = claim.ClaimReferenceNumber.ToUpper();

                if (!claim.IsNull.DateOfIncident) _snapshotAssessmentSummary.DateOfIncident = claim.DateOfIncident;
                if (!claim.IsNull.DateOfInspection) _snapshotAssessmentSummary.DateOfInspection = claim.DateOfInspection;
                if (!claim.IsNull.ReferenceName) _snapshotAssessmentSummary.ReferenceName = claim.ReferenceName;
                // Source and target names differ here: RepairEstCost goes to CommercialValue,
                // InsuredAmount to InsuredValue, and ThirdPartyClaim to IsThidParty.
                if (!claim.IsNull.RepairEstCost) _snapshotAssessmentSummary.CommercialValue = claim.RepairEstCost;
                if (!claim.IsNull.InspectionSite) _snapshotAssessmentSummary.InspectionSite = claim.InspectionSite;
                if (!claim.IsNull.InsuredAmount) _snapshotAssessmentSummary.InsuredValue = claim.InsuredAmount;
                if (!claim.IsNull.ThirdPartyClaim) _snapshotAssessmentSummary.IsThidParty = claim.ThirdPartyClaim;
                if (!claim.IsNull.RequestNumber) _snapshotAssessmentSummary.RequestNumber = claim.RequestNumber;
                if (claim.Warranty != null) _snapshotAssessmentSummary.Warranty = claim.Warranty;
            }
        }

        private void FillVehicleInformation()
        {
            Vehicle vehicle = _assessment?.Vehicle;
            if (vehicle != null)
            {
                if (!vehicle.IsNull.Registration)
                    _snapshotAssessmentSummary.Registration = vehicle.Registration.ToUpper();
                
                // InspectionType is tested by reference, not by an IsNull flag.
                if (vehicle.InspectionType != null) 
                    _snapshotAssessmentSummary.InspectionType = vehicle.InspectionType; 
                
                if (!vehicle.IsNull.YearManufacture) _snapshotAssessmentSummary.ManufacturerYear = vehicle.YearManufacture;
                if (!vehicle.IsNull.VIN) _snapshotAssessmentSummary.VIN = vehicle.VIN;
                if (!vehicle.IsNull.VIN2) _snapshotAssessmentSummary.VIN2 = vehicle.VIN2;
            }
        }

        private void FillPolicyInformation()
        {
            Policy policy = _assessment?.Policy;
            if (policy != null)
            {
                if (!policy.IsNull.PolicyNumber) _snapshotAssessmentSummary.PolicyNumber = policy.PolicyNumber.ToUpper();
            }
        }

        private void FillModelInformation()
        {
            Model model = null;

            // The model comes from the damage estimate, not from the vehicle, so an assessment
            // without a DamageEstimate leaves every model field unset.
            if (_assessment != null && 
                _assessment.DamageEstimate != null)
                model = _assessment.DamageEstimate.Model;

            if (model != null)
            {
                if (!model.IsNull.ManufacturerName) _snapshotAssessmentSummary.ManufacturerName = model.ManufacturerName;
                if (!model.IsNull.ModelName) _snapshotAssessmentSummary.ModelName = model.ModelName;
                if (!model.IsNull.VehicleType) _snapshotAssessmentSummary.VehicleType = model.VehicleType;
                string manufDatCode = string.Empty;
                string manufModel = string.Empty;
                // The cast throws when the model is not a FullModel. The code is the concatenation
                // of ManufDatCode and SModelCode, and a missing part adds an empty string. For
                // example, "123" with no SModelCode gives "123", and both missing gives an empty
                // string.
                FullModel fullModel = (FullModel)model;
                if (!fullModel.IsNull.ManufDatCode)
                    manufDatCode = model.ManufDatCode;
                if (!fullModel.IsNull.SModelCode)
                    manufModel = fullModel.SModelCode;
                _snapshotAssessmentSummary.ManufModelVerCode = manufDatCode + manufModel;
            }
        }

        private void FillRepairerInformation()
        {
            if (_assessment != null && 
                _assessment.POC != null)
            {
                // Every contact is scanned. Each Repair contact that has a ContactDetail
                // overwrites RepairerName, so the last one in the list wins.
                foreach (POC poc in _assessment.POC)
                {
                    if (poc.ContactType == ContactTypeEnum.Repair)
                    {
                        if (poc.ContactDetail != null)
                        {
                            _snapshotAssessmentSummary.RepairerName = poc.ContactDetail.Name;
                        }
                    }
                }

            }
        }

        private void FillCalculationInformation()
        {
            if (_assessment != null && 
                _assessment.DamageEstimate != null)
            {
                // Only the calculation whose CalculationType is DamageEstimate is used. When none
                // exists, calc is null, and HasCalculation and the totals keep their defaults.
                Calculation calc = _assessment.DamageEstimate.Calculation.FindEntity("CalculationType", CalculationTypeEnum.DamageEstimate);
                Currency excess = new Currency();
                if (calc != null)
                {
                    // HasCalculation is only ever set to true here, never reset to false.
                    _snapshotAssessmentSummary.HasCalculation = true;
                    if (!calc.IsNull.ExcessAmt)
                    {
                        excess = calc.ExcessAmt;
                        _snapshotAssessmentSummary.Excess = excess;
                    }                    
                    if (!calc.IsNull.GrandTotalIncludingVAT)
                        _snapshotAssessmentSummary.GrandTotalIncludingVAT = calc.GrandTotalIncludingVAT;
                    if (calc.GeneralCosts != null)
                    {
                        if (!calc.GeneralCosts.IsNull.TotalLabourAmt)
                            _snapshotAssessmentSummary.TotalLabourAmt = calc.GeneralCosts.TotalLabourAmt;

                        if (!calc.GeneralCosts.IsNull.TotalPartsAmt)
                            _snapshotAssessmentSummary.TotalPartsAmt = calc.GeneralCosts.TotalPartsAmt;                                              
                    }
                    
                    if (calc.PaintCosts != null)
                    {
                        if (!calc.PaintCosts.IsNull.TotalLabourPaintAmt)
                            _snapshotAssessmentSummary.TotalLabourPaintAmt = calc.PaintCosts.TotalLabourPaintAmt;
                    }

                    // Part flags are derived only when a damage-estimate calculation exists;
                    // otherwise the four flags are not written at all.
                    FillPartsInformation(calc);
                }
            }
        }

        /// <summary>
        /// Scans the calculation's parts and raises four flags. Only parts whose exact runtime type
        /// is ValidPart count, because GetType() is compared with typeof, so subclasses are
        /// ignored. Once any part has IsInpart true, hasInpart stays true. The PosIdSGN codes "FO",
        /// "ES" and "NC" set the other three flags. For example, parts coded "FO" and "NC" give
        /// HasFornecidas and HasDamageNotCovered true and HasMechanicParts false.
        /// </summary>
        private void FillPartsInformation(Calculation calc)
        {
            bool hasInpart = false;
            bool hasFornecidas = false;
            bool hasMechanicParts = false;
            bool hasDamageNotCovered=false;

            foreach (Part part in calc.Part)
            {
                if (part.GetType() == typeof(ValidPart))
                {
                    if (!((ValidPart)part).IsNull.IsInpart)
                    {
                        if (!hasInpart)
                        {
                            hasInpart = ((ValidPart)part).IsInpart;
                        }
                    }

                    if (!((ValidPart)part).IsNull.PosIdSGN)
                    {
                        if (((ValidPart)part).PosIdSGN == "FO")
                            hasFornecidas = true;
                        if (((ValidPart)part).PosIdSGN == "ES")
                            hasMechanicParts = true;
                        if (((ValidPart)part).PosIdSGN == "NC")
                            hasDamageNotCovered = true;
                    }                    
                }
            }

            // All four flags are always written, so a calculation with no matching part stores
            // false explicitly.
            _snapshotAssessmentSummary.InpartParts = hasInpart;
            _snapshotAssessmentSummary.HasFornecidas = hasFornecidas;
            _snapshotAssessmentSummary.HasMechanicParts = hasMechanicParts;
            _snapshotAssessmentSummary.HasDamageNotCovered = hasDamageNotCovered;
        }
    }
}
