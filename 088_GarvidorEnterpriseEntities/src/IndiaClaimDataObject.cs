/*
 * Holds a flat, serializable copy of an IndiaClaim's identifier and its motor-claim values, so
 * that claim data can be moved or stored apart from the IndiaClaim object. The copying constructor
 * reads a live IndiaClaim: it always takes the OBID, and takes every other value only where the
 * claim's IsNull flags say it is set. CopyBack later writes all of these values onto an IndiaClaim
 * that the caller has already created. Between those two calls, the public properties read and
 * write the private fields directly, with no checks. No null flags are kept here, so a source
 * value that was unset comes back from a round trip as its type's default.
 */
using Garvidor.Enterprise.Entities.References;
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts.References;
using Garvidor.Common.BaseContracts.Exceptions;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    #region IndiaClaimDataObject class

    /// <summary>
    /// IndiaClaimDataObject - serializable data copy of an IndiaClaim.
    /// </summary>
    [Serializable]
    public class IndiaClaimDataObject
    {
        #region Member Variables

        /// <summary>
        /// Identifier of the claim. It starts as Guid.Empty, which stays in place after the
        /// parameterless constructor until the OBID setter or deserialization fills it. The copying
        /// constructor always overwrites it, whatever the source's IsNull flags report.
        /// </summary>
        private Guid m_OBID = Guid.Empty;
        /// <summary>
        /// Each field below mirrors the IndiaClaim property with the same name. There is no
        /// per-field null marker, so a value the copying constructor skips keeps its type default:
        /// null for strings, false for bools, 0 for numbers, DateTime.MinValue for dates and the
        /// zero value for enums.
        /// </summary>
        private string m_AccidentPlace;
        /// <summary>
        /// Dates are plain DateTime, not nullable. An unset source date therefore shows up here as
        /// DateTime.MinValue, and it cannot be told apart from a source that really held that
        /// value.
        /// </summary>
        private DateTime m_AllotmentOfSurveyorDate;
        private DateTime m_ApproxLiabilityGivenDate;
        private string m_ApproxLiabilityGivenTo;
        private bool m_ClaimFormReceived;
        private bool m_ClaimFormVerified;
        private bool m_DamageTally;
        private DateTime m_DateOfTheft;
        /// <summary>
        /// An unset source leaves 0 here, which looks the same as a real code of 0.
        /// </summary>
        private int m_DealerOutletCode;
        private string m_DriverBadgeNumber;
        private bool m_DriverCharged;
        private string m_DriverChargeDetails;
        /// <summary>
        /// Paired with m_DriverEmployedUnits. The number only has meaning in the DurationEnum unit
        /// beside it, and nothing here converts or cross-checks the two, so keep both in step when
        /// changing either.
        /// </summary>
        private double m_DriverEmployed;
        private DurationEnum m_DriverEmployedUnits;
        private bool m_DriverIntoxicated;
        private bool m_DrivingLicenceReceived;
        private bool m_DrivingLicenceVerified;
        private string m_Endorsements;
        /// <summary>
        /// Both excess amounts are taken from the source only when set; an unset one keeps the
        /// Currency field's default value.
        /// </summary>
        private Currency m_ExcessImposed;
        private Currency m_ExcessVoluntary;
        private DateTime m_FeedbackGivenDate;
        private string m_FeedbackGivenTo;
        private string m_GoodsCarried;
        /// <summary>
        /// Unit for m_GoodsCarriedWeight on the next line. The weight is stored as a bare double
        /// and is read in this unit.
        /// </summary>
        private WeightUnitsEnum m_GoodsCarriedUnit;
        private double m_GoodsCarriedWeight;
        private bool m_Hypothecation;
        private bool m_IncidentReportedToPolice;
        private DateTime m_IntimationReceivedDate;
        private string m_IntimationReceivedFrom;
        private bool m_LegalCaseRegistered;
        private string m_LegalCaseStatus;
        /// <summary>
        /// Paired with m_LoadCarryingUnits. As with the other weight fields, the number and its
        /// unit are copied and set separately, with no conversion between them.
        /// </summary>
        private double m_LoadCarryingCapacity;
        private WeightUnitsEnum m_LoadCarryingUnits;
        private bool m_LoadChallanVerified;
        private string m_NameOfCourt;
        private bool m_OccupantsInjuryDeath;
        /// <summary>
        /// The passenger count and the permitted count sit side by side, but no code compares them.
        /// A PassengerNumbers value above PassengerNumbersPermitted is stored as given.
        /// </summary>
        private int m_PassengerNumbers;
        private int m_PassengerNumbersPermitted;
        private PermitTypeEnum m_PermitType;
        private string m_PlaceOfTheft;
        private string m_PoliceStationName;
        private bool m_PreviousAccident;
        private bool m_RegCertReceived;
        private bool m_RegCertVerified;
        /// <summary>
        /// This weight's unit is m_RegLadenWgtUnits, declared two fields further down under a
        /// shortened name rather than next to it.
        /// </summary>
        private double m_RegisteredLadenWeight;
        private RegistrationTypeEnum m_RegistrationType;
        private WeightUnitsEnum m_RegLadenWgtUnits;
        private DateTime m_ReinspectionDate;
        private DateTime m_RoadTaxValidToDate;
        private SettlementModeEnum m_SettlementMode;
        private DateTime m_SpotSurveyReceivedDate;
        private bool m_SubmitSalvage;
        private bool m_TheftCase;
        private bool m_ThirdPartyInjuryDeath;
        private bool m_ThirdPartyPropertyDamage;
        private DateTime m_VehicleFitnessToDate;
        private VehiclePurposeEnum m_VehiclePurpose;
        private int m_VehicleSpeed;
        private bool m_WasSidecarAttached;
        private bool m_WasTrailerAttached;
        #endregion
        #region Data Properties
        /// <summary>
        /// Exposes the identifier with no validation; Guid.Empty is accepted. CopyBack sends this
        /// value to the target's OID.OBID, while the copying constructor reads it from the source's
        /// OBID.
        /// </summary>
        public System.Guid OBID
        {
            get { return m_OBID; }
            set
            {
                m_OBID = value;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor that uses another IndiaClaim object in order to fill itself.
        /// </summary>
        /// <param name="copyFrom">The IndiaClaim object to copy from.</param>
        public IndiaClaimDataObject(IndiaClaim copyFrom)
        {
            // The identifier is copied first and unconditionally; unlike the fields that follow,
            // it has no IsNull guard. A null copyFrom fails here with a NullReferenceException
            // before any field is touched.
            m_OBID = copyFrom.OBID;
            // Each line copies one value only when copyFrom.IsNull reports it set; otherwise the
            // field keeps its default. For example, a claim with AccidentPlace unset leaves
            // m_AccidentPlace null, and one with VehicleSpeed unset leaves m_VehicleSpeed at 0.
            if (!copyFrom.IsNull.AccidentPlace) this.m_AccidentPlace = copyFrom.AccidentPlace;
            if (!copyFrom.IsNull.AllotmentOfSurveyorDate) this.m_AllotmentOfSurveyorDate = copyFrom.AllotmentOfSurveyorDate;
            if (!copyFrom.IsNull.ApproxLiabilityGivenDate) this.m_ApproxLiabilityGivenDate = copyFrom.ApproxLiabilityGivenDate;
            if (!copyFrom.IsNull.ApproxLiabilityGivenTo) this.m_ApproxLiabilityGivenTo = copyFrom.ApproxLiabilityGivenTo;
            if (!copyFrom.IsNull.ClaimFormReceived) this.m_ClaimFormReceived = copyFrom.ClaimFormReceived;
            if (!copyFrom.IsNull.ClaimFormVerified) this.m_ClaimFormVerified = copyFrom.ClaimFormVerified;
            if (!copyFrom.IsNull.DamageTally) this.m_DamageTally = copyFrom.DamageTally;
            // A claim with no DateOfTheft leaves m_DateOfTheft at DateTime.MinValue. CopyBack
            // later writes that value to the target instead of leaving the date unset.
            if (!copyFrom.IsNull.DateOfTheft) this.m_DateOfTheft = copyFrom.DateOfTheft;
            if (!copyFrom.IsNull.DealerOutletCode) this.m_DealerOutletCode = copyFrom.DealerOutletCode;
            if (!copyFrom.IsNull.DriverBadgeNumber) this.m_DriverBadgeNumber = copyFrom.DriverBadgeNumber;
            if (!copyFrom.IsNull.DriverCharged) this.m_DriverCharged = copyFrom.DriverCharged;
            if (!copyFrom.IsNull.DriverChargeDetails) this.m_DriverChargeDetails = copyFrom.DriverChargeDetails;
            // The duration number and its unit are guarded by separate IsNull flags, so one can be
            // copied while the other keeps its default.
            if (!copyFrom.IsNull.DriverEmployed) this.m_DriverEmployed = copyFrom.DriverEmployed;
            if (!copyFrom.IsNull.DriverEmployedUnits) this.m_DriverEmployedUnits = copyFrom.DriverEmployedUnits;
            if (!copyFrom.IsNull.DriverIntoxicated) this.m_DriverIntoxicated = copyFrom.DriverIntoxicated;
            if (!copyFrom.IsNull.DrivingLicenceReceived) this.m_DrivingLicenceReceived = copyFrom.DrivingLicenceReceived;
            if (!copyFrom.IsNull.DrivingLicenceVerified) this.m_DrivingLicenceVerified = copyFrom.DrivingLicenceVerified;
            if (!copyFrom.IsNull.Endorsements) this.m_Endorsements = copyFrom.Endorsements;
            // Currency amounts follow the same rule: an unset excess keeps the field's default
            // value.
            if (!copyFrom.IsNull.ExcessImposed) this.m_ExcessImposed = copyFrom.ExcessImposed;
            if (!copyFrom.IsNull.ExcessVoluntary) this.m_ExcessVoluntary = copyFrom.ExcessVoluntary;
            if (!copyFrom.IsNull.FeedbackGivenDate) this.m_FeedbackGivenDate = copyFrom.FeedbackGivenDate;
            if (!copyFrom.IsNull.FeedbackGivenTo) this.m_FeedbackGivenTo = copyFrom.FeedbackGivenTo;
            if (!copyFrom.IsNull.GoodsCarried) this.m_GoodsCarried = copyFrom.GoodsCarried;
            if (!copyFrom.IsNull.GoodsCarriedUnit) this.m_GoodsCarriedUnit = copyFrom.GoodsCarriedUnit;
            // Weight and unit are checked separately here as well. A set GoodsCarriedWeight with
            // an unset GoodsCarriedUnit arrives with the enum's zero value as its unit.
            if (!copyFrom.IsNull.GoodsCarriedWeight) this.m_GoodsCarriedWeight = copyFrom.GoodsCarriedWeight;
            if (!copyFrom.IsNull.Hypothecation) this.m_Hypothecation = copyFrom.Hypothecation;
            if (!copyFrom.IsNull.IncidentReportedToPolice) this.m_IncidentReportedToPolice = copyFrom.IncidentReportedToPolice;
            if (!copyFrom.IsNull.IntimationReceivedDate) this.m_IntimationReceivedDate = copyFrom.IntimationReceivedDate;
            if (!copyFrom.IsNull.IntimationReceivedFrom) this.m_IntimationReceivedFrom = copyFrom.IntimationReceivedFrom;
            if (!copyFrom.IsNull.LegalCaseRegistered) this.m_LegalCaseRegistered = copyFrom.LegalCaseRegistered;
            if (!copyFrom.IsNull.LegalCaseStatus) this.m_LegalCaseStatus = copyFrom.LegalCaseStatus;
            if (!copyFrom.IsNull.LoadCarryingCapacity) this.m_LoadCarryingCapacity = copyFrom.LoadCarryingCapacity;
            if (!copyFrom.IsNull.LoadCarryingUnits) this.m_LoadCarryingUnits = copyFrom.LoadCarryingUnits;
            if (!copyFrom.IsNull.LoadChallanVerified) this.m_LoadChallanVerified = copyFrom.LoadChallanVerified;
            if (!copyFrom.IsNull.NameOfCourt) this.m_NameOfCourt = copyFrom.NameOfCourt;
            if (!copyFrom.IsNull.OccupantsInjuryDeath) this.m_OccupantsInjuryDeath = copyFrom.OccupantsInjuryDeath;
            if (!copyFrom.IsNull.PassengerNumbers) this.m_PassengerNumbers = copyFrom.PassengerNumbers;
            if (!copyFrom.IsNull.PassengerNumbersPermitted) this.m_PassengerNumbersPermitted = copyFrom.PassengerNumbersPermitted;
            if (!copyFrom.IsNull.PermitType) this.m_PermitType = copyFrom.PermitType;
            if (!copyFrom.IsNull.PlaceOfTheft) this.m_PlaceOfTheft = copyFrom.PlaceOfTheft;
            if (!copyFrom.IsNull.PoliceStationName) this.m_PoliceStationName = copyFrom.PoliceStationName;
            if (!copyFrom.IsNull.PreviousAccident) this.m_PreviousAccident = copyFrom.PreviousAccident;
            if (!copyFrom.IsNull.RegCertReceived) this.m_RegCertReceived = copyFrom.RegCertReceived;
            if (!copyFrom.IsNull.RegCertVerified) this.m_RegCertVerified = copyFrom.RegCertVerified;
            if (!copyFrom.IsNull.RegisteredLadenWeight) this.m_RegisteredLadenWeight = copyFrom.RegisteredLadenWeight;
            if (!copyFrom.IsNull.RegistrationType) this.m_RegistrationType = copyFrom.RegistrationType;
            if (!copyFrom.IsNull.RegLadenWgtUnits) this.m_RegLadenWgtUnits = copyFrom.RegLadenWgtUnits;
            if (!copyFrom.IsNull.ReinspectionDate) this.m_ReinspectionDate = copyFrom.ReinspectionDate;
            if (!copyFrom.IsNull.RoadTaxValidToDate) this.m_RoadTaxValidToDate = copyFrom.RoadTaxValidToDate;
            if (!copyFrom.IsNull.SettlementMode) this.m_SettlementMode = copyFrom.SettlementMode;
            if (!copyFrom.IsNull.SpotSurveyReceivedDate) this.m_SpotSurveyReceivedDate = copyFrom.SpotSurveyReceivedDate;
            if (!copyFrom.IsNull.SubmitSalvage) this.m_SubmitSalvage = copyFrom.SubmitSalvage;
            if (!copyFrom.IsNull.TheftCase) this.m_TheftCase = copyFrom.TheftCase;
            if (!copyFrom.IsNull.ThirdPartyInjuryDeath) this.m_ThirdPartyInjuryDeath = copyFrom.ThirdPartyInjuryDeath;
            if (!copyFrom.IsNull.ThirdPartyPropertyDamage) this.m_ThirdPartyPropertyDamage = copyFrom.ThirdPartyPropertyDamage;
            if (!copyFrom.IsNull.VehicleFitnessToDate) this.m_VehicleFitnessToDate = copyFrom.VehicleFitnessToDate;
            if (!copyFrom.IsNull.VehiclePurpose) this.m_VehiclePurpose = copyFrom.VehiclePurpose;
            if (!copyFrom.IsNull.VehicleSpeed) this.m_VehicleSpeed = copyFrom.VehicleSpeed;
            if (!copyFrom.IsNull.WasSidecarAttached) this.m_WasSidecarAttached = copyFrom.WasSidecarAttached;
            // A field added to this class is only carried through a round trip if it also gets a
            // guarded copy here and an assignment in CopyBack. If either is missing, that side
            // keeps the field's default.
            if (!copyFrom.IsNull.WasTrailerAttached) this.m_WasTrailerAttached = copyFrom.WasTrailerAttached;
        }

        /// <summary>
        /// Empty Ctor.
        /// Suitable for deserialization purposes.
        /// </summary>
        public IndiaClaimDataObject() { }

        #endregion

        #region Copy Backup

        /// <summary>
        /// Copies back the data into the IndiaClaim object.
        /// The IndiaClaim object has to be created earlier.
        /// </summary>
        /// <param name="copyTo">The IndiaClaim object to copy the data into.</param>
        public void CopyBack(IndiaClaim copyTo)
        {
            // Writes the identifier through copyTo.OID, although the constructor reads
            // copyFrom.OBID. A null copyTo fails here with a NullReferenceException before any
            // other property is changed.
            copyTo.OID.OBID = this.m_OBID;
            // Unlike the constructor, every assignment from here on is unconditional. Values that
            // were unset on the original claim are written back as defaults, such as a null
            // AccidentPlace, false for DriverIntoxicated or DateTime.MinValue for
            // ReinspectionDate. Whether the target then treats these as set is up to IndiaClaim's
            // own setters.
            copyTo.AccidentPlace = m_AccidentPlace;
            copyTo.AllotmentOfSurveyorDate = m_AllotmentOfSurveyorDate;
            copyTo.ApproxLiabilityGivenDate = m_ApproxLiabilityGivenDate;
            copyTo.ApproxLiabilityGivenTo = m_ApproxLiabilityGivenTo;
            copyTo.ClaimFormReceived = m_ClaimFormReceived;
            copyTo.ClaimFormVerified = m_ClaimFormVerified;
            copyTo.DamageTally = m_DamageTally;
            copyTo.DateOfTheft = m_DateOfTheft;
            copyTo.DealerOutletCode = m_DealerOutletCode;
            copyTo.DriverBadgeNumber = m_DriverBadgeNumber;
            copyTo.DriverCharged = m_DriverCharged;
            copyTo.DriverChargeDetails = m_DriverChargeDetails;
            // The duration value and its DurationEnum unit are written as a pair, so the number
            // keeps its meaning on the target.
            copyTo.DriverEmployed = m_DriverEmployed;
            copyTo.DriverEmployedUnits = m_DriverEmployedUnits;
            copyTo.DriverIntoxicated = m_DriverIntoxicated;
            copyTo.DrivingLicenceReceived = m_DrivingLicenceReceived;
            copyTo.DrivingLicenceVerified = m_DrivingLicenceVerified;
            copyTo.Endorsements = m_Endorsements;
            // Excess amounts overwrite whatever the target held, even when they were never set on
            // the original claim.
            copyTo.ExcessImposed = m_ExcessImposed;
            copyTo.ExcessVoluntary = m_ExcessVoluntary;
            copyTo.FeedbackGivenDate = m_FeedbackGivenDate;
            copyTo.FeedbackGivenTo = m_FeedbackGivenTo;
            copyTo.GoodsCarried = m_GoodsCarried;
            // Each weight and its unit are written separately and without conversion, so the
            // target gets exactly the stored number and unit.
            copyTo.GoodsCarriedUnit = m_GoodsCarriedUnit;
            copyTo.GoodsCarriedWeight = m_GoodsCarriedWeight;
            copyTo.Hypothecation = m_Hypothecation;
            copyTo.IncidentReportedToPolice = m_IncidentReportedToPolice;
            copyTo.IntimationReceivedDate = m_IntimationReceivedDate;
            copyTo.IntimationReceivedFrom = m_IntimationReceivedFrom;
            copyTo.LegalCaseRegistered = m_LegalCaseRegistered;
            copyTo.LegalCaseStatus = m_LegalCaseStatus;
            copyTo.LoadCarryingCapacity = m_LoadCarryingCapacity;
            copyTo.LoadCarryingUnits = m_LoadCarryingUnits;
            copyTo.LoadChallanVerified = m_LoadChallanVerified;
            copyTo.NameOfCourt = m_NameOfCourt;
            copyTo.OccupantsInjuryDeath = m_OccupantsInjuryDeath;
            copyTo.PassengerNumbers = m_PassengerNumbers;
            copyTo.PassengerNumbersPermitted = m_PassengerNumbersPermitted;
            copyTo.PermitType = m_PermitType;
            copyTo.PlaceOfTheft = m_PlaceOfTheft;
            copyTo.PoliceStationName = m_PoliceStationName;
            copyTo.PreviousAccident = m_PreviousAccident;
            copyTo.RegCertReceived = m_RegCertReceived;
            copyTo.RegCertVerified = m_RegCertVerified;
            copyTo.RegisteredLadenWeight = m_RegisteredLadenWeight;
            copyTo.RegistrationType = m_RegistrationType;
            copyTo.RegLadenWgtUnits = m_RegLadenWgtUnits;
            copyTo.ReinspectionDate = m_ReinspectionDate;
            copyTo.RoadTaxValidToDate = m_RoadTaxValidToDate;
            copyTo.SettlementMode = m_SettlementMode;
            copyTo.SpotSurveyReceivedDate = m_SpotSurveyReceivedDate;
            copyTo.SubmitSalvage = m_SubmitSalvage;
            copyTo.TheftCase = m_TheftCase;
            copyTo.ThirdPartyInjuryDeath = m_ThirdPartyInjuryDeath;
            copyTo.ThirdPartyPropertyDamage = m_ThirdPartyPropertyDamage;
            copyTo.VehicleFitnessToDate = m_VehicleFitnessToDate;
            copyTo.VehiclePurpose = m_VehiclePurpose;
            copyTo.VehicleSpeed = m_VehicleSpeed;
            copyTo.WasSidecarAttached = m_WasSidecarAttached;
            // Nothing is returned. The caller keeps using the same IndiaClaim instance, which now
            // carries every value from this object.
            copyTo.WasTrailerAttached = m_WasTrailerAttached;
        }
        #endregion
        #region Data Properties
        #region Data Properties - Simple
        /// <summary>
        /// The properties below are plain pass-throughs to the fields, with no validation, no
        /// change notification and no null tracking. Setting one only changes what a later CopyBack
        /// writes.
        /// </summary>
        public string AccidentPlace
        {
            get { return this.m_AccidentPlace; }
            set
            {
                this.m_AccidentPlace = value;
            }
        }

        /// <summary>
        /// Returns DateTime.MinValue when the copying constructor found the date unset or the
        /// object came from the parameterless constructor.
        /// </summary>
        public System.DateTime AllotmentOfSurveyorDate
        {
            get { return this.m_AllotmentOfSurveyorDate; }
            set
            {
                this.m_AllotmentOfSurveyorDate = value;
            }
        }

        public System.DateTime ApproxLiabilityGivenDate
        {
            get { return this.m_ApproxLiabilityGivenDate; }
            set
            {
                this.m_ApproxLiabilityGivenDate = value;
            }
        }

        public string ApproxLiabilityGivenTo
        {
            get { return this.m_ApproxLiabilityGivenTo; }
            set
            {
                this.m_ApproxLiabilityGivenTo = value;
            }
        }

        public bool ClaimFormReceived
        {
            get { return this.m_ClaimFormReceived; }
            set
            {
                this.m_ClaimFormReceived = value;
            }
        }

        public bool ClaimFormVerified
        {
            get { return this.m_ClaimFormVerified; }
            set
            {
                this.m_ClaimFormVerified = value;
            }
        }

        public bool DamageTally
        {
            get { return this.m_DamageTally; }
            set
            {
                this.m_DamageTally = value;
            }
        }

        public System.DateTime DateOfTheft
        {
            get { return this.m_DateOfTheft; }
            set
            {
                this.m_DateOfTheft = value;
            }
        }

        /// <summary>
        /// Returns 0 both for a source with no code and for a real code of 0.
        /// </summary>
        public int DealerOutletCode
        {
            get { return this.m_DealerOutletCode; }
            set
            {
                this.m_DealerOutletCode = value;
            }
        }

        public string DriverBadgeNumber
        {
            get { return this.m_DriverBadgeNumber; }
            set
            {
                this.m_DriverBadgeNumber = value;
            }
        }

        public bool DriverCharged
        {
            get { return this.m_DriverCharged; }
            set
            {
                this.m_DriverCharged = value;
            }
        }

        public string DriverChargeDetails
        {
            get { return this.m_DriverChargeDetails; }
            set
            {
                this.m_DriverChargeDetails = value;
            }
        }

        /// <summary>
        /// Returns the bare number; read DriverEmployedUnits to know its unit. The same value means
        /// a different span under each DurationEnum unit.
        /// </summary>
        public double DriverEmployed
        {
            get { return this.m_DriverEmployed; }
            set
            {
                this.m_DriverEmployed = value;
            }
        }

        /// <summary>
        /// Changing the unit does not rescale DriverEmployed, so changing only this value changes
        /// the meaning of the stored number.
        /// </summary>
        public DurationEnum DriverEmployedUnits
        {
            get { return this.m_DriverEmployedUnits; }
            set
            {
                this.m_DriverEmployedUnits = value;
            }
        }

        public bool DriverIntoxicated
        {
            get { return this.m_DriverIntoxicated; }
            set
            {
                this.m_DriverIntoxicated = value;
            }
        }

        public bool DrivingLicenceReceived
        {
            get { return this.m_DrivingLicenceReceived; }
            set
            {
                this.m_DrivingLicenceReceived = value;
            }
        }

        public bool DrivingLicenceVerified
        {
            get { return this.m_DrivingLicenceVerified; }
            set
            {
                this.m_DrivingLicenceVerified = value;
            }
        }

        public string Endorsements
        {
            get { return this.m_Endorsements; }
            set
            {
                this.m_Endorsements = value;
            }
        }

        /// <summary>
        /// Getter and setter pass the Currency value through as is, with no check on the amount.
        /// </summary>
        public Garvidor.Common.BaseEntities.Currency ExcessImposed
        {
            get { return this.m_ExcessImposed; }
            set
            {
                this.m_ExcessImposed = value;
            }
        }

        public Garvidor.Common.BaseEntities.Currency ExcessVoluntary
        {
            get { return this.m_ExcessVoluntary; }
            set
            {
                this.m_ExcessVoluntary = value;
            }
        }

        public System.DateTime FeedbackGivenDate
        {
            get { return this.m_FeedbackGivenDate; }
            set
            {
                this.m_FeedbackGivenDate = value;
            }
        }

        public string FeedbackGivenTo
        {
            get { return this.m_FeedbackGivenTo; }
            set
            {
                this.m_FeedbackGivenTo = value;
            }
        }

        public string GoodsCarried
        {
            get { return this.m_GoodsCarried; }
            set
            {
                this.m_GoodsCarried = value;
            }
        }

        /// <summary>
        /// Unit in which GoodsCarriedWeight is read. The setter does not convert an existing
        /// weight, so changing only the unit changes what the stored number means.
        /// </summary>
        public WeightUnitsEnum GoodsCarriedUnit
        {
            get { return this.m_GoodsCarriedUnit; }
            set
            {
                this.m_GoodsCarriedUnit = value;
            }
        }

        /// <summary>
        /// A bare double with no range check; a negative or zero weight is stored as given.
        /// </summary>
        public double GoodsCarriedWeight
        {
            get { return this.m_GoodsCarriedWeight; }
            set
            {
                this.m_GoodsCarriedWeight = value;
            }
        }

        public bool Hypothecation
        {
            get { return this.m_Hypothecation; }
            set
            {
                this.m_Hypothecation = value;
            }
        }

        public bool IncidentReportedToPolice
        {
            get { return this.m_IncidentReportedToPolice; }
            set
            {
                this.m_IncidentReportedToPolice = value;
            }
        }

        public System.DateTime IntimationReceivedDate
        {
            get { return this.m_IntimationReceivedDate; }
            set
            {
                this.m_IntimationReceivedDate = value;
            }
        }

        public string IntimationReceivedFrom
        {
            get { return this.m_IntimationReceivedFrom; }
            set
            {
                this.m_IntimationReceivedFrom = value;
            }
        }

        public bool LegalCaseRegistered
        {
            get { return this.m_LegalCaseRegistered; }
            set
            {
                this.m_LegalCaseRegistered = value;
            }
        }

        public string LegalCaseStatus
        {
            get { return this.m_LegalCaseStatus; }
            set
            {
                this.m_LegalCaseStatus = value;
            }
        }

        /// <summary>
        /// Read together with LoadCarryingUnits; the number alone does not say which weight unit it
        /// is in.
        /// </summary>
        public double LoadCarryingCapacity
        {
            get { return this.m_LoadCarryingCapacity; }
            set
            {
                this.m_LoadCarryingCapacity = value;
            }
        }

        /// <summary>
        /// Changing this unit does not rescale LoadCarryingCapacity.
        /// </summary>
        public WeightUnitsEnum LoadCarryingUnits
        {
            get { return this.m_LoadCarryingUnits; }
            set
            {
                this.m_LoadCarryingUnits = value;
            }
        }

        public bool LoadChallanVerified
        {
            get { return this.m_LoadChallanVerified; }
            set
            {
                this.m_LoadChallanVerified = value;
            }
        }

        public string NameOfCourt
        {
            get { return this.m_NameOfCourt; }
            set
            {
                this.m_NameOfCourt = value;
            }
        }

        public bool OccupantsInjuryDeath
        {
            get { return this.m_OccupantsInjuryDeath; }
            set
            {
                this.m_OccupantsInjuryDeath = value;
            }
        }

        /// <summary>
        /// Returns 0 when the source had this value unset. It is never compared with
        /// PassengerNumbersPermitted.
        /// </summary>
        public int PassengerNumbers
        {
            get { return this.m_PassengerNumbers; }
            set
            {
                this.m_PassengerNumbers = value;
            }
        }

        /// <summary>
        /// The number of passengers permitted
        /// </summary>
        public int PassengerNumbersPermitted
        {
            // No lower or upper bound is enforced; a negative count is stored as given.
            get { return this.m_PassengerNumbersPermitted; }
            set
            {
                this.m_PassengerNumbersPermitted = value;
            }
        }

        /// <summary>
        /// Permit type
        /// </summary>
        public PermitTypeEnum PermitType
        {
            get { return this.m_PermitType; }
            set
            {
                this.m_PermitType = value;
            }
        }

        public string PlaceOfTheft
        {
            get { return this.m_PlaceOfTheft; }
            set
            {
                this.m_PlaceOfTheft = value;
            }
        }

        public string PoliceStationName
        {
            get { return this.m_PoliceStationName; }
            set
            {
                this.m_PoliceStationName = value;
            }
        }

        public bool PreviousAccident
        {
            get { return this.m_PreviousAccident; }
            set
            {
                this.m_PreviousAccident = value;
            }
        }

        public bool RegCertReceived
        {
            get { return this.m_RegCertReceived; }
            set
            {
                this.m_RegCertReceived = value;
            }
        }

        public bool RegCertVerified
        {
            get { return this.m_RegCertVerified; }
            set
            {
                this.m_RegCertVerified = value;
            }
        }

        /// <summary>
        /// Registered laden weight
        /// </summary>
        public double RegisteredLadenWeight
        {
            // Only meaningful together with RegLadenWgtUnits, which is kept in a separately named
            // field.
            get { return this.m_RegisteredLadenWeight; }
            set
            {
                this.m_RegisteredLadenWeight = value;
            }
        }

        /// <summary>
        /// Registration type
        /// </summary>
        public RegistrationTypeEnum RegistrationType
        {
            get { return this.m_RegistrationType; }
            set
            {
                this.m_RegistrationType = value;
            }
        }

        /// <summary>
        /// Units for registered laden weight
        /// </summary>
        public WeightUnitsEnum RegLadenWgtUnits
        {
            // Changing the unit does not rescale RegisteredLadenWeight.
            get { return this.m_RegLadenWgtUnits; }
            set
            {
                this.m_RegLadenWgtUnits = value;
            }
        }

        /// <summary>
        /// Returns DateTime.MinValue when the source date was unset.
        /// </summary>
        public System.DateTime ReinspectionDate
        {
            get { return this.m_ReinspectionDate; }
            set
            {
                this.m_ReinspectionDate = value;
            }
        }

        public System.DateTime RoadTaxValidToDate
        {
            get { return this.m_RoadTaxValidToDate; }
            set
            {
                this.m_RoadTaxValidToDate = value;
            }
        }

        /// <summary>
        /// An unset source leaves the enum's zero value here, which reads as whichever
        /// SettlementModeEnum member has value 0, if any.
        /// </summary>
        public SettlementModeEnum SettlementMode
        {
            get { return this.m_SettlementMode; }
            set
            {
                this.m_SettlementMode = value;
            }
        }

        public System.DateTime SpotSurveyReceivedDate
        {
            get { return this.m_SpotSurveyReceivedDate; }
            set
            {
                this.m_SpotSurveyReceivedDate = value;
            }
        }

        public bool SubmitSalvage
        {
            get { return this.m_SubmitSalvage; }
            set
            {
                this.m_SubmitSalvage = value;
            }
        }

        /// <summary>
        /// Stored independently of DateOfTheft and PlaceOfTheft. Nothing ties a false flag to empty
        /// theft details, or a true one to filled details.
        /// </summary>
        public bool TheftCase
        {
            get { return this.m_TheftCase; }
            set
            {
                this.m_TheftCase = value;
            }
        }

        public bool ThirdPartyInjuryDeath
        {
            get { return this.m_ThirdPartyInjuryDeath; }
            set
            {
                this.m_ThirdPartyInjuryDeath = value;
            }
        }

        public bool ThirdPartyPropertyDamage
        {
            get { return this.m_ThirdPartyPropertyDamage; }
            set
            {
                this.m_ThirdPartyPropertyDamage = value;
            }
        }

        public System.DateTime VehicleFitnessToDate
        {
            get { return this.m_VehicleFitnessToDate; }
            set
            {
                this.m_VehicleFitnessToDate = value;
            }
        }

        /// <summary>
        /// Vehicle purpose
        /// </summary>
        public VehiclePurposeEnum VehiclePurpose
        {
            get { return this.m_VehiclePurpose; }
            set
            {
                this.m_VehiclePurpose = value;
            }
        }

        /// <summary>
        /// An int with no unit field of its own and no range check.
        /// </summary>
        public int VehicleSpeed
        {
            get { return this.m_VehicleSpeed; }
            set
            {
                this.m_VehicleSpeed = value;
            }
        }

        /// <summary>
        /// Was sidecar attached
        /// </summary>
        public bool WasSidecarAttached
        {
            // A false value can mean the source said so or the source value was unset; the two
            // cases are not told apart here.
            get { return this.m_WasSidecarAttached; }
            set
            {
                this.m_WasSidecarAttached = value;
            }
        }

        /// <summary>
        /// Was trailer attached
        /// </summary>
        public bool WasTrailerAttached
        {
            // Same as WasSidecarAttached: false covers both an explicit false and an unset source
            // value.
            get { return this.m_WasTrailerAttached; }
            set
            {
                this.m_WasTrailerAttached = value;
            }
        }
        #endregion
        #endregion

    }
    #endregion
}
