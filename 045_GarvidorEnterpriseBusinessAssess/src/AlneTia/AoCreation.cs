/*
 * Creates an AO case for a stored assessment inside one new transaction. CreateCase rejects an
 * assessment that already has a case and resolves the owner company from the assessment summary.
 * It loads the assessment document through a company-scoped persistence and copies claim, vehicle,
 * policy, model and calculation values onto a new AoAssessment. It then saves the case, an initial
 * event and two user assignments, and commits. The static helpers build owner contact data, the
 * sub-model text and flattened error messages, while the shared WfHelper supplies the workflow
 * status, its translation, the requesting user and event types. Failures inside the transaction
 * are rolled back and reported through the ReturnClass code and message.
 */
using System;
using System.Linq;
using System.Text;
using Garvidor.Common;
using Garvidor.Enterprise.Business.AssessmentStorageCommon.Helpers;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Features;
using DeductibleValue = Garvidor.Enterprise.Mappers.Output90Mapper.ValueToUseForDeductibles;

namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.AlneTia
{
    public class AoCreation
    {
        /// <summary>
        /// Used by CreateCase and the private helpers for every workflow lookup: status
        /// translation, requesting user, workflow definition and event type.
        /// </summary>
        private readonly WfHelper _wfHelper;
        public AoCreation()
        {
            _wfHelper = new WfHelper();
        }

        /// <summary>
        /// Returns IsOk true once all rows are saved and the commit is reached. An existing case
        /// gives GeneralError with a fixed message. An ApplicationException gives
        /// AoCaseCreationError, and any other exception gives GeneralError. initialStatus stays
        /// null if the case already exists or if creation fails before the status lookup.
        /// </summary>
        public ReturnClass CreateCase(Guid sessionId, Guid assessmentObid, Guid responsableObid, out WFStatusTransLation initialStatus)
        {
            var result = new ReturnClass { IsOk = false };
            initialStatus = null;
            // Filled through the out parameter of GetCreationDateByAssessment further down.
            DateTime creationDate = default(DateTime);

            using (var persistence = new AEPersistence())
            {
                // The duplicate check runs before the transaction is enlisted. If an AoAssessment
                // row already exists for this assessment, the method returns without opening the
                // transaction.
                if (!AoCaseCreated(assessmentObid, persistence))
                {
                    try
                    {
                        persistence.OpenConnection();
                        persistence.Enlist(EnlistMethodEnum.UseNewConnection);

                        // Reads the owner company from T_ASSESSMENTSUMMARY. Guid.Empty means there
                        // is no summary row, and creation is aborted.
                        var companyId = GetCompanyIdFromSessionId(assessmentObid, persistence);
                        if (companyId == Guid.Empty)
                        {
                            throw new ApplicationException("Unable to resolve the owner company information for assessment with obid: " + assessmentObid);
                        }

                        AssessmentDocument assessmentDocument = null;
                        // The document is read through a company-scoped persistence derived from
                        // the outer one, which is disposed right after loading. Every write below
                        // goes through the outer transaction.
                        using (var companyPersistence = AEPersistence.ForCompany(persistence, companyId))
                        {
                            assessmentDocument = DocumentCommands.GetAssessment(assessmentObid, companyPersistence);
                        }
                        if (assessmentDocument == null)
                        {
                            throw new ApplicationException("Unable to find the assessment information for obid: " + assessmentObid);
                        }

                        var assessment = (Assessment)assessmentDocument.Root;
                        var aoAssessment = new AoAssessment();
                        aoAssessment.Assessment_fk = assessmentObid;
                        aoAssessment.Associated["Company"].AssociationKey.OBID = companyId;

                        // The initial status is the source status of the first AO workflow rule
                        // flagged STATUSONCREATE. Its translation is returned to the caller
                        // through initialStatus.
                        var aoInitialStatus = GetAoInitialStatus(persistence);
                        aoAssessment.WFStatus = aoInitialStatus;
                        initialStatus = _wfHelper.GetStatusTranslation(aoAssessment.WFStatus.OBID, persistence);

                        // Each required section is checked in turn, and the first missing one
                        // throws an ApplicationException that names it and ends in
                        // AoCaseCreationError. Calculation must have at least one entry because
                        // entry 0 supplies the dates and totals below.
                        if (assessment.Claim == null) throw new ApplicationException("The 'Claim' data is missing for assessmentObid: " + assessmentObid);
                        var claim = assessment.Claim;
                        if (assessment.Authorisation == null) throw new ApplicationException("The 'Authorisation' data is missing for assessmentObid: " + assessmentObid);
                        var authorisation = assessment.Authorisation;
                        if (assessment.Vehicle == null) throw new ApplicationException("The 'Vehicle' data is missing for assessmentObid: " + assessmentObid);
                        var vehicle = assessment.Vehicle;
                        if (assessment.Policy == null) throw new ApplicationException("The 'Policy' data is missing for assessmentObid: " + assessmentObid);
                        var policy = assessment.Policy;
                        if (assessment.DamageEstimate == null) throw new ApplicationException("The 'DamageEstimate' data is missing for assessmentObid: " + assessmentObid);
                        if (assessment.DamageEstimate.Calculation.Count == 0) throw new ApplicationException("The 'DamageEstimate.Calculation' data is missing for assessmentObid: " + assessmentObid);
                        if (assessment.DamageEstimate.Model == null) throw new ApplicationException("The 'DamageEstimate.Model' data is missing for assessmentObid: " + assessmentObid);
                        var calculation = assessment.DamageEstimate.Calculation[0];
                        var model = assessment.DamageEstimate.Model;

                        // Optional fields are copied only when their IsNull flag is clear.
                        // Otherwise strings become null, dates DateTime.MinValue, counts and
                        // currency 0, and enums their default member.
                        aoAssessment.AccidentCause = claim.IsNull.CauseOfAccident ? null : claim.CauseOfAccident;
                        aoAssessment.AssessmentNumber = assessment.IsNull.AssessmentNumber ? null : assessment.AssessmentNumber;
                        aoAssessment.AssessmentType = assessment.AssessmentType;
                        aoAssessment.AuthorizationDate = authorisation.IsNull.AuthorisationDate ? DateTime.MinValue : authorisation.AuthorisationDate;
                        aoAssessment.BodyShopJoinDate = claim.IsNull.RepairStartDate ? DateTime.MinValue : claim.RepairStartDate;
                        aoAssessment.CalculationDate = calculation.IsNull.CalculationDate ? DateTime.MinValue : calculation.CalculationDate;
                        aoAssessment.CalculationTotal = calculation.IsNull.GrandTotalIncludingVAT ? new Currency(0d) : calculation.GrandTotalIncludingVAT;
                        aoAssessment.CalculationTotalIVA = calculation.IsNull.GrandTotalExcludingVAT ? new Currency(0d) : calculation.GrandTotalExcludingVAT;
                        aoAssessment.ClaimDate = claim.IsNull.DateOfIncident ? DateTime.MinValue : claim.DateOfIncident;
                        // The case creation date is the stored assessment's creation date, not the
                        // time of this call.
                        DocumentCommands.GetCreationDateByAssessment(persistence, assessmentObid, out creationDate);
                        aoAssessment.CreationDate = creationDate;
                        aoAssessment.ClaimType = default(AoClaimTypeEnum);
                        aoAssessment.DoorsNumber = model.IsNull.NumDoors ? 0 : model.NumDoors;
                        aoAssessment.EngineNumber = vehicle.IsNull.EngineNumber ? null : vehicle.EngineNumber;
                        aoAssessment.InspectionDate = claim.IsNull.DateOfInspection ? DateTime.MinValue : claim.DateOfInspection;
                        aoAssessment.IsUniqueOwner = false;
                        aoAssessment.LicenseNumber = vehicle.IsNull.Registration ? null : vehicle.Registration;
                        // LastUpdatedDate uses local time, whereas the initial event's
                        // RequestedDate uses UTC.
                        aoAssessment.LastUpdatedDate = DateTime.Now;
                        aoAssessment.ManufactureYear = vehicle.IsNull.YearManufacture ? 0 : vehicle.YearManufacture;
                        aoAssessment.Manufacturer = model.IsNull.ManufacturerName ? null : model.ManufacturerName;
                        aoAssessment.MarketValue = claim.IsNull.RepairEstCost ? (Currency)0 : claim.RepairEstCost;
                        aoAssessment.ModelName = model.IsNull.ModelName ? null : model.ModelName;
                        // MotorType is stored as the enum member's name. When no fuel type is set,
                        // the name of the default FuelEnum member is used.
                        aoAssessment.MotorType = vehicle.IsNull.FuelType ? default(FuelEnum).ToString() : vehicle.FuelType.ToString();
                        aoAssessment.Odometer = vehicle.IsNull.Odometer ? 0 : vehicle.Odometer;

                        // Owner details come from the Owner contact, falling back to the Insured
                        // contact. Any field still missing becomes "TBA".
                        var ownerContact = GetContactData(assessment, "TBA");
                        aoAssessment.OwnerHomePhone = ownerContact.HomePhone;
                        aoAssessment.OwnerBusPhone = ownerContact.BusPhone;
                        aoAssessment.OwnerCellPhone = ownerContact.CellPhone;
                        aoAssessment.OwnerEmail = ownerContact.Email;
                        aoAssessment.OwnerFirstName = ownerContact.FirstName;
                        aoAssessment.OwnerLastName = ownerContact.LastName;

                        aoAssessment.PolicyNumber = policy.IsNull.PolicyNumber ? null : policy.PolicyNumber;
                        aoAssessment.PolicyStatus = null;
                        aoAssessment.PolicyType = policy.IsNull.ProductDescription ? null : policy.ProductDescription;
                        aoAssessment.SeatsNumber = model.IsNull.NumSeats ? 0 : model.NumSeats;
                        aoAssessment.TransmissionType = vehicle.IsNull.GearBox ? default(VehicleGearBoxEnum) : vehicle.GearBox;
                        aoAssessment.ValuationNumber = claim.IsNull.ClaimReferenceNumber ? null : claim.ClaimReferenceNumber;

                        // The deductible stored in ValueRemains is chosen by priority. A nonzero
                        // DeductionAmt on the calculation's general costs wins. Otherwise it is
                        // computed, but only when the claim's FIRNumber is exactly 30 characters
                        // long. In every other case it stays 0.
                        var deductible = (Currency)decimal.Zero;
                        if (calculation.GeneralCosts != null && !calculation.GeneralCosts.IsNull.DeductionAmt && calculation.GeneralCosts.DeductionAmt != (Currency)decimal.Zero)
                        {
                            deductible = calculation.GeneralCosts.DeductionAmt;
                        }
                        else if (!claim.IsNull.FIRNumber && claim.FIRNumber.Length == 30)
                        {
                            // The computation base defaults to RepairEstCost. The
                            // GcValueToUseForDeductibles feature, looked up for the assessment's
                            // work provider, may name a DeductibleValue member, and InsuredValue
                            // switches the base to InsuredAmount. An absent or empty feature keeps
                            // the enum default, while text that is not a member name throws.
                            var valueToUse = default(DeductibleValue);
                            Currency baseValue = claim.IsNull.RepairEstCost ? (Currency)0 : claim.RepairEstCost;

                            var featuresResolver = new FeaturesByCompanyResolver(sessionId);
                            var feature = featuresResolver.GetFeature(assessment.WorkProvider.OBID, "GcValueToUseForDeductibles", true);
                            if (feature != null && !string.IsNullOrEmpty(feature.CustomData))
                            {
                                if (!Enum.TryParse(feature.CustomData, out valueToUse))
                                {
                                    throw new ApplicationException("Unable to parse the value of the FeatureByCompany: 'GcValueToUseForDeductibles'");
                                }
                            }

                            if (valueToUse == DeductibleValue.InsuredValue)
                            {
                                baseValue = claim.IsNull.InsuredAmount ? (Currency)0 : claim.InsuredAmount;
                            }

                            using (new InvariantCultureScope())
                            {
                                // Substring(3, 27) passes characters 3 through 29, so a
                                // 30-character FIRNumber loses its first three characters and the
                                // calculator receives the remaining 27. If GenerateDeductible
                                // returns false, the deductible stays 0. Otherwise its double
                                // Amount is converted through decimal to Currency.
                                var deductibleCalculator = new Deductible(claim.FIRNumber.Substring(3, 27), (double)baseValue);
                                if (deductibleCalculator.GenerateDeductible())
                                {
                                    deductible = (Currency)(decimal)deductibleCalculator.Amount;
                                }
                            }
                        }
                        aoAssessment.ValueRemains = deductible;

                        aoAssessment.VehicleColor = vehicle.IsNull.BodyColour ? null : vehicle.BodyColour;
                        aoAssessment.VehicleType = vehicle.IsNull.TmisSerialNumber ? null : vehicle.TmisSerialNumber;
                        // The version text comes from the first calculation of type Normal, which
                        // need not be Calculation[0]. If there is no Normal calculation, an
                        // ApplicationException is thrown and the case is not created.
                        aoAssessment.VehicleVersion = GetSubModelText(assessment);
                        aoAssessment.Vin = vehicle.IsNull.VIN ? null : vehicle.VIN;
                        // The case is saved before the event and the assignment rows that
                        // reference it.
                        persistence.SaveEntity(aoAssessment);

                        // The requesting user is taken from the session. That user is recorded on
                        // the initial CNF event and as the Creator assignment.
                        var aoUser = _wfHelper.GetRequestedUser(sessionId, persistence);
                        var initialEvent = GetInitialAoEvent(aoAssessment, aoUser, persistence);
                        persistence.SaveEntity(initialEvent);

                        var creatorAssignment = new AoAssignedUsers();
                        creatorAssignment.Associated["AssignedCase"].AssociationKey.OBID = aoAssessment.OBID;
                        creatorAssignment.Associated["AssignedUser"].AssociationKey.OBID = aoUser.OBID;
                        creatorAssignment.RelationType = AoRelationTypeEnum.Creator;
                        persistence.SaveEntity(creatorAssignment);

                        // The responsible user is saved as a separate row, so one user can hold
                        // both a Creator and a Responsible assignment on the same case.
                        var responsableAssignment = new AoAssignedUsers();
                        responsableAssignment.Associated["AssignedCase"].AssociationKey.OBID = aoAssessment.OBID;
                        responsableAssignment.Associated["AssignedUser"].AssociationKey.OBID = responsableObid;
                        responsableAssignment.RelationType = AoRelationTypeEnum.Responsible;
                        persistence.SaveEntity(responsableAssignment);

                        result.IsOk = true;
                        persistence.Commit();
                    }
                    catch (ApplicationException ex)
                    {
                        AxTrace.TraceException(ex);
                        // When there is an inner exception, the message is replaced by the whole
                        // chain, with one line per exception from outermost to innermost.
                        result.Result = ReturnCode.AoCaseCreationError;
                        result.ReturnMessage = ex.Message;
                        if (ex.InnerException != null)
                        {
                            var sb = new StringBuilder();
                            GetErrorMessageRecursive(ex, sb);
                            result.ReturnMessage = sb.ToString();
                        }
                        // Abort runs only when a transaction is active, because the failure may
                        // occur before Enlist succeeded.
                        if (persistence.IsInTransaction())
                        {
                            persistence.Abort();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception other than ApplicationException maps to GeneralError, with
                        // the same message flattening and rollback.
                        AxTrace.TraceException(ex);
                        result.Result = ReturnCode.GeneralError;
                        result.ReturnMessage = ex.Message;
                        if (ex.InnerException != null)
                        {
                            var sb = new StringBuilder();
                            GetErrorMessageRecursive(ex, sb);
                            result.ReturnMessage = sb.ToString();
                        }
                        if (persistence.IsInTransaction())
                        {
                            persistence.Abort();
                        }
                    }
                }
                else
                {
                    result.Result = ReturnCode.GeneralError;
                    result.ReturnMessage = "Case is already created";
                }
            }
            return result;
        }

        /// <summary>
        /// Looks for an Owner contact first and then an Insured one. If there is no POC list or
        /// neither contact exists, every field is set to defaultValue.
        /// </summary>
        private static ContactData GetContactData(Assessment asmt, string defaultValue)
        {
            if (asmt.POC != null)
            {
                var poc = asmt.POC.FindEntity("ContactType", ContactTypeEnum.Owner);
                if (poc != null)
                {
                    return GetContactDataDetail(poc.ContactDetail, defaultValue);
                }
                poc = asmt.POC.FindEntity("ContactType", ContactTypeEnum.Insured);
                if (poc != null)
                {
                    return GetContactDataDetail(poc.ContactDetail, defaultValue);
                }
            }

            return new ContactData
                {
                    HomePhone = defaultValue,
                    BusPhone = defaultValue,
                    CellPhone = defaultValue,
                    Email = defaultValue,
                    FirstName = defaultValue,
                    LastName = defaultValue
                };
        }

        /// <summary>
        /// Copies each contact field unless its IsNull flag is set, in which case defaultValue is
        /// used. For example, a contact with only a mobile number yields defaultValue in the other
        /// five fields.
        /// </summary>
        private static ContactData GetContactDataDetail(ContactDetail contactDetail, string defaultValue)
        {
            return new ContactData
                {
                    HomePhone = contactDetail.IsNull.TelHome ? defaultValue : contactDetail.TelHome,
                    BusPhone = contactDetail.IsNull.TelBusiness ? defaultValue : contactDetail.TelBusiness,
                    CellPhone = contactDetail.IsNull.TelMobile ? defaultValue : contactDetail.TelMobile,
                    Email = contactDetail.IsNull.EMailAddress ? defaultValue : contactDetail.EMailAddress,
                    FirstName = contactDetail.IsNull.Name ? defaultValue : contactDetail.Name,
                    LastName = contactDetail.IsNull.Surname ? defaultValue : contactDetail.Surname
                };
        }

        /// <summary>
        /// Converts the hex text of SECURE_COMPANY_FK into a Guid. Returns Guid.Empty when the
        /// query returns null, meaning no summary row matches the assessment.
        /// </summary>
        private Guid GetCompanyIdFromSessionId(Guid assessmentObid, AEPersistence persistence)
        {
            var companyRaw = persistence.ExecuteScalar("SELECT RAWTOHEX(SECURE_COMPANY_FK) FROM T_ASSESSMENTSUMMARY WHERE ASSESSMENT_FK = :ASSESSMENT_FK", new[] { "ASSESSMENT_FK" }, new object[] { assessmentObid.ToByteArray() });
            if (companyRaw == null)
            {
                return Guid.Empty;
            }
            return DataConversions.ConvertOracleRawToGuid(companyRaw.ToString());
        }

        /// <summary>
        /// Returns the trimmed SubModelText of the first Normal calculation. Returns null when the
        /// damage estimate, the calculation list or the text is missing or empty. Throws when
        /// calculations exist but none of them is of type Normal.
        /// </summary>
        public static string GetSubModelText(Assessment assessment)
        {
            if (assessment.DamageEstimate != null && assessment.DamageEstimate.Calculation != null)
            {
                var calculation = assessment.DamageEstimate.Calculation.FirstOrDefault(c => c.CalculationType == CalculationTypeEnum.Normal);
                if (calculation == null)
                {
                    throw new ApplicationException("Unable to find the calculation information for this AssessmentNumber: " + assessment.AssessmentNumber);
                }
                if (!string.IsNullOrEmpty(calculation.SubModelText))
                {
                    return calculation.SubModelText.Trim();
                }
            }
            return null;
        }

        /// <summary>
        /// Appends each message on its own line, from the outermost exception inwards. For example,
        /// "A" wrapping "B" produces "A", a newline, "B" and a newline.
        /// </summary>
        public static void GetErrorMessageRecursive(Exception ex, StringBuilder sb)
        {
            sb.AppendLine(ex.Message);
            if (ex.InnerException != null)
            {
                GetErrorMessageRecursive(ex.InnerException, sb);
            }
        }

        /// <summary>
        /// Searches the AO workflow definition for rules with STATUSONCREATE set and returns the
        /// first rule's SourceStatus. Returns null when there is no such rule.
        /// </summary>
        private WFStatus GetAoInitialStatus(AEPersistence persistance)
        {
            WFStatus result = null;
            var wfDef = _wfHelper.GetAoWfDefinition();
            var wfRules = (EntityList<WFRules>)persistance.Search("WFDEFINITION_FK=:key AND STATUSONCREATE != 0", string.Empty, typeof(WFRules), new[] { "SourceStatus" }, new[] { "key" }, new object[] { wfDef.OBID.ToByteArray() });
            if (wfRules.Count > 0)
            {
                result = wfRules[0].SourceStatus;
            }
            return result;
        }

        /// <summary>
        /// True when at least one AoAssessment row already references this assessment.
        /// </summary>
        private bool AoCaseCreated(Guid assessmentObid, AEPersistence persistence)
        {
            var aoAssessments = (EntityList<AoAssessment>)persistence.Search("ASSESSMENT_FK=:key", null, typeof(AoAssessment), new[] { "key" }, new object[] { assessmentObid.ToByteArray() });
            return aoAssessments.Count > 0;
        }

        /// <summary>
        /// Builds the first case event with event type code "CNF", the requesting user and a UTC
        /// timestamp. CreateCase saves it after the case itself.
        /// </summary>
        private AoEvents GetInitialAoEvent(AoAssessment aoAssessment, AeeBusRole aoUser, AEPersistence persistance)
        {
            return new AoEvents
                {
                    AoAssessment = aoAssessment,
                    AeeBusRole = aoUser,
                    EventType = _wfHelper.GetEventType("CNF", persistance),
                    RequestedBy = aoUser.Login_Name,
                    RequestedDate = DateTime.UtcNow
                };
        }
    }
}
