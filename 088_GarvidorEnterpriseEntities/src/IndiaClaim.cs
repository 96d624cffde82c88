using System;
using Garvidor.Common.Contracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// A replica of the legacy India Claim.
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "IDCLAM")]
  [Versioned]
    [Association("IndiaClaim", "Assessment", 1, AggregationType.None, false)]
  [Association("Parties", "Parties", 0, AggregationType.None, true)]
  public class IndiaClaim : DocumentEntity
  {
    #region fields

    private IndiaClaimIsNull m_IsNull;

    /// <summary>
    /// Returns an object containing information on whether or not a property value is Null
    /// </summary>
    public IndiaClaimIsNull IsNull
    {
      get { return m_IsNull; }
    }

 
    #endregion

    #region construction/initialization

    /// <summary>
    /// Initialises the attribute metadata
    /// </summary>
    private void InitialiseAttributes()
    {
      this.AddAttributeInfo(Attribute.AccidentPlace, 50, typeof(System.String));
      this.AddAttributeInfo(Attribute.AllotmentOfSurveyorDate, 0, typeof(System.DateTime));
      this.AddAttributeInfo(Attribute.ApproxLiabilityGivenDate, 0, typeof(System.DateTime));
      this.AddAttributeInfo(Attribute.ApproxLiabilityGivenTo, 40, typeof(System.String));
      this.AddAttributeInfo(Attribute.ClaimFormReceived, 0, typeof(System.Boolean));
      this.AddAttributeInfo(Attribute.ClaimFormVerified, 0, typeof(System.Boolean));
      this.AddAttributeInfo(Attribute.DamageTally, 0, typeof(System.Boolean));
      this.AddAttributeInfo(Attribute.DateOfTheft, 0, typeof(System.DateTime));
      this.AddAttributeInfo(Attribute.DealerOutletCode, 0, typeof(System.Int32));
      this.AddAttributeInfo(Attribute.DriverBadgeNumber, 10, typeof(System.String));
      this.AddAttributeInfo(Attribute.DriverCharged, 0, typeof(System.Boolean));
      this.AddAttributeInfo(Attribute.DriverChargeDetails, 60, typeof(System.String));
      this.AddAttributeInfo(Attribute.DriverEmployed, 0, typeof(System.Double));
      this.AddAttributeInfo(Attribute.DriverEmployedUnits, 0, typeof(Garvidor.Enterprise.Entities.DurationEnum));
      this.AddAttributeInfo(Attribute.DriverIntoxicated, 0, typeof(System.Boolean));
      this.AddAttributeInfo(Attribute.DrivingLicenceReceived, 0, typeof(System.Boolean));
      this.AddAttributeInfo(Attribute.DrivingLicenceVerified, 0, typeof(System.Boolean));
      this.AddAttributeInfo(Attribute.Endorsements, 60, typeof(System.String));
      this.AddAttributeInfo(Attribute.ExcessImposed, 0, typeof(Garvidor.Common.BaseEntities.Currency));
      this.AddAttributeInfo(Attribute.ExcessVoluntary, 0, typeof(Garvidor.Common.BaseEntities.Currency));
      this.AddAttributeInfo(Attribute.FeedbackGivenDate, 0, typeof(System.DateTime));
      this.AddAttributeInfo(Attribute.FeedbackGivenTo, 40, typeof(System.String));
      this.AddAttributeInfo(Attribute.GoodsCarried, 40, typeof(System.String));
      this.AddAttributeInfo(Attribute.GoodsCarriedUnit, 0, typeof(Garvidor.Enterprise.Entities.WeightUnitsEnum));
      this.AddAttributeInfo(Attribute.GoodsCarriedWeight, 0, typeof(System.Double));
      this.AddAttributeInfo(Attribute.Hypothecation, 0, typeof(System.Boolean));
      this.AddAttributeInfo(Attribute.IncidentReportedToPolice, 0, typeof(System.Boolean));
      this.AddAttributeInfo(Attribute.IntimationReceivedDate, 0, typeof(System.DateTime));
      this.AddAttributeInfo(Attribute.IntimationReceivedFrom, 40, typeof(System.String));
      this.AddAttributeInfo(Attribute.LegalCaseRegistered, 0, typeof(System.Boolean));
      this.AddAttributeInfo(Attribute.LegalCaseStatus, 40, typeof(System.String));
      this.AddAttributeInfo(Attribute.LoadCarryingCapacity, 10, typeof(System.Double));
      this.AddAttributeInfo(Attribute.LoadCarryingUnits, 0, typeof(Garvidor.Enterprise.Entities.WeightUnitsEnum));
      this.AddAttributeInfo(Attribute.LoadChallanVerified, 0, typeof(System.Boolean));
      this.AddAttributeInfo(Attribute.NameOfCourt, 40, typeof(System.String));
      this.AddAttributeInfo(Attribute.OccupantsInjuryDeath, 0, typeof(System.Boolean));
      this.AddAttributeInfo(Attribute.PassengerNumbers, 0, typeof(System.Int32));
      this.AddAttributeInfo(Attribute.PassengerNumbersPermitted, 0, typeof(System.Int32));
      this.AddAttributeInfo(Attribute.PermitType, 0, typeof(Garvidor.Enterprise.Entities.PermitTypeEnum));
      this.AddAttributeInfo(Attribute.PlaceOfTheft, 40, typeof(System.String));
      this.AddAttributeInfo(Attribute.PoliceStationName, 40, typeof(System.String));
      this.AddAttributeInfo(Attribute.PreviousAccident, 0, typeof(System.Boolean));
      this.AddAttributeInfo(Attribute.RegCertReceived, 0, typeof(System.Boolean));
      this.AddAttributeInfo(Attribute.RegCertVerified, 0, typeof(System.Boolean));
      this.AddAttributeInfo(Attribute.RegisteredLadenWeight, 10, typeof(System.Double));
      this.AddAttributeInfo(Attribute.RegistrationType, 0, typeof(Garvidor.Enterprise.Entities.RegistrationTypeEnum));
      this.AddAttributeInfo(Attribute.RegLadenWgtUnits, 0, typeof(Garvidor.Enterprise.Entities.WeightUnitsEnum));
      this.AddAttributeInfo(Attribute.ReinspectionDate, 0, typeof(System.DateTime));
      this.AddAttributeInfo(Attribute.RoadTaxValidToDate, 0, typeof(System.DateTime));
      this.AddAttributeInfo(Attribute.SettlementMode, 0, typeof(Garvidor.Enterprise.Entities.SettlementModeEnum));
      this.AddAttributeInfo(Attribute.SpotSurveyReceivedDate, 0, typeof(System.DateTime));
      this.AddAttributeInfo(Attribute.SubmitSalvage, 0, typeof(System.Boolean));
      this.AddAttributeInfo(Attribute.TheftCase, 0, typeof(System.Boolean));
      this.AddAttributeInfo(Attribute.ThirdPartyInjuryDeath, 0, typeof(System.Boolean));
      this.AddAttributeInfo(Attribute.ThirdPartyPropertyDamage, 0, typeof(System.Boolean));
      this.AddAttributeInfo(Attribute.VehicleFitnessToDate, 0, typeof(System.DateTime));
      this.AddAttributeInfo(Attribute.VehiclePurpose, 0, typeof(Garvidor.Enterprise.Entities.VehiclePurposeEnum));
      this.AddAttributeInfo(Attribute.VehicleSpeed, 0, typeof(System.Int32));
      this.AddAttributeInfo(Attribute.WasSidecarAttached, 0, typeof(System.Boolean));
      this.AddAttributeInfo(Attribute.WasTrailerAttached, 0, typeof(System.Boolean));

    }

    /// <summary>
    /// Default constructor for IndiaClaim
    /// </summary>
    public IndiaClaim()
    {
      InitialiseAttributes();
      m_IsNull = new IndiaClaimIsNull(this.Attributes);
		}


    // note: a multi-attribute constructor is not provided because required-ness, defaulting and validation constraints cannot
    // be met

    #endregion

    /// <summary>
    /// Accident Place
    /// </summary>
    public string AccidentPlace
    {
      get { return Attributes[Attribute.AccidentPlace].Value as string; }
      set { Attributes[Attribute.AccidentPlace].Value = value; }
    }
 
    /// <summary>
    /// Date of Allotment for Surveyor
    /// </summary>
    public System.DateTime AllotmentOfSurveyorDate
    {
      get { return (System.DateTime)Attributes[Attribute.AllotmentOfSurveyorDate].Value; }
      set { Attributes[Attribute.AllotmentOfSurveyorDate].Value = value; }
    }
 
    /// <summary>
    /// Date, Approximate Liability Given
    /// </summary>
    public System.DateTime ApproxLiabilityGivenDate
    {
      get { return (System.DateTime)Attributes[Attribute.ApproxLiabilityGivenDate].Value; }
      set { Attributes[Attribute.ApproxLiabilityGivenDate].Value = value; }
    }
 
    /// <summary>
    /// To whom Approximate Liabilitywere given
    /// </summary>
    public string ApproxLiabilityGivenTo
    {
      get { return Attributes[Attribute.ApproxLiabilityGivenTo].Value as string; }
      set { Attributes[Attribute.ApproxLiabilityGivenTo].Value = value; }
    }
 
    /// <summary>
    /// Claim Form received
    /// </summary>
    public bool ClaimFormReceived
    {
      get { return (bool)Attributes[Attribute.ClaimFormReceived].Value; }
      set { Attributes[Attribute.ClaimFormReceived].Value = value; }
    }
 
    /// <summary>
    /// Claim form verified
    /// </summary>
    public bool ClaimFormVerified
    {
      get { return (bool)Attributes[Attribute.ClaimFormVerified].Value; }
      set { Attributes[Attribute.ClaimFormVerified].Value = value; }
    }
 
    /// <summary>
    /// Damage Tally given
    /// </summary>
    public bool DamageTally
    {
      get { return (bool)Attributes[Attribute.DamageTally].Value; }
      set { Attributes[Attribute.DamageTally].Value = value; }
    }
 
    /// <summary>
    /// Date Of Theft
    /// </summary>
    public System.DateTime DateOfTheft
    {
      get { return (System.DateTime)Attributes[Attribute.DateOfTheft].Value; }
      set { Attributes[Attribute.DateOfTheft].Value = value; }
    }
 
    /// <summary>
    /// Dealer Outlet Code
    /// </summary>
    public int DealerOutletCode
    {
      get { return (int)Attributes[Attribute.DealerOutletCode].Value; }
      set { Attributes[Attribute.DealerOutletCode].Value = value; }
    }
 
    /// <summary>
    /// Driver Badge No.
    /// </summary>
    public string DriverBadgeNumber
    {
      get { return Attributes[Attribute.DriverBadgeNumber].Value as string; }
      set { Attributes[Attribute.DriverBadgeNumber].Value = value; }
    }
 
    /// <summary>
    /// Driver Charged?
    /// </summary>
    public bool DriverCharged
    {
      get { return (bool)Attributes[Attribute.DriverCharged].Value; }
      set { Attributes[Attribute.DriverCharged].Value = value; }
    }
 
    /// <summary>
    /// Driver charge details
    /// </summary>
    public string DriverChargeDetails
    {
      get { return Attributes[Attribute.DriverChargeDetails].Value as string; }
      set { Attributes[Attribute.DriverChargeDetails].Value = value; }
    }
 
    /// <summary>
    /// For how long driver employed
    /// </summary>
    public double DriverEmployed
    {
      get { return (double)Attributes[Attribute.DriverEmployed].Value; }
      set { Attributes[Attribute.DriverEmployed].Value = value; }
    }
 
    /// <summary>
    /// Driver Employed Units
    /// </summary>
    public Garvidor.Enterprise.Entities.DurationEnum DriverEmployedUnits
    {
      get { return (Garvidor.Enterprise.Entities.DurationEnum)Attributes[Attribute.DriverEmployedUnits].Value; }
      set { Attributes[Attribute.DriverEmployedUnits].Value = value; }
    }
 
    /// <summary>
    /// Driver Intoxicated
    /// </summary>
    public bool DriverIntoxicated
    {
      get { return (bool)Attributes[Attribute.DriverIntoxicated].Value; }
      set { Attributes[Attribute.DriverIntoxicated].Value = value; }
    }
 
    /// <summary>
    /// Driving Licence Received
    /// </summary>
    public bool DrivingLicenceReceived
    {
      get { return (bool)Attributes[Attribute.DrivingLicenceReceived].Value; }
      set { Attributes[Attribute.DrivingLicenceReceived].Value = value; }
    }
 
    /// <summary>
    /// Driving Licenece Verfied
    /// </summary>
    public bool DrivingLicenceVerified
    {
      get { return (bool)Attributes[Attribute.DrivingLicenceVerified].Value; }
      set { Attributes[Attribute.DrivingLicenceVerified].Value = value; }
    }
 
    /// <summary>
    /// Endorsements
    /// </summary>
    public string Endorsements
    {
      get { return Attributes[Attribute.Endorsements].Value as string; }
      set { Attributes[Attribute.Endorsements].Value = value; }
    }
 
    /// <summary>
    /// Excess Imposed
    /// </summary>
    public Garvidor.Common.BaseEntities.Currency ExcessImposed
    {
      get { return (Garvidor.Common.BaseEntities.Currency)Attributes[Attribute.ExcessImposed].Value; }
      set { Attributes[Attribute.ExcessImposed].Value = value; }
    }
 
    /// <summary>
    /// Excess Voluntary
    /// </summary>
    public Garvidor.Common.BaseEntities.Currency ExcessVoluntary
    {
      get { return (Garvidor.Common.BaseEntities.Currency)Attributes[Attribute.ExcessVoluntary].Value; }
      set { Attributes[Attribute.ExcessVoluntary].Value = value; }
    }
 
    /// <summary>
    /// Date Feedback Given
    /// </summary>
    public System.DateTime FeedbackGivenDate
    {
      get { return (System.DateTime)Attributes[Attribute.FeedbackGivenDate].Value; }
      set { Attributes[Attribute.FeedbackGivenDate].Value = value; }
    }
 
    /// <summary>
    /// Feedback given To
    /// </summary>
    public string FeedbackGivenTo
    {
      get { return Attributes[Attribute.FeedbackGivenTo].Value as string; }
      set { Attributes[Attribute.FeedbackGivenTo].Value = value; }
    }
 
    /// <summary>
    /// Goods Carried
    /// </summary>
    public string GoodsCarried
    {
      get { return Attributes[Attribute.GoodsCarried].Value as string; }
      set { Attributes[Attribute.GoodsCarried].Value = value; }
    }
 
    /// <summary>
    /// Goods Carried Unit
    /// </summary>
    public Garvidor.Enterprise.Entities.WeightUnitsEnum GoodsCarriedUnit
    {
      get { return (Garvidor.Enterprise.Entities.WeightUnitsEnum)Attributes[Attribute.GoodsCarriedUnit].Value; }
      set { Attributes[Attribute.GoodsCarriedUnit].Value = value; }
    }
 
    /// <summary>
    /// Goods Carried Weight
    /// </summary>
    public double GoodsCarriedWeight
    {
      get { return (double)Attributes[Attribute.GoodsCarriedWeight].Value; }
      set { Attributes[Attribute.GoodsCarriedWeight].Value = value; }
    }
 
    /// <summary>
    /// Subject to Hypothecation
    /// </summary>
    public bool Hypothecation
    {
      get { return (bool)Attributes[Attribute.Hypothecation].Value; }
      set { Attributes[Attribute.Hypothecation].Value = value; }
    }
 
    /// <summary>
    /// Did the incident been reported to the Police 
    /// </summary>
    public bool IncidentReportedToPolice
    {
      get { return (bool)Attributes[Attribute.IncidentReportedToPolice].Value; }
      set { Attributes[Attribute.IncidentReportedToPolice].Value = value; }
    }
 
    /// <summary>
    /// Intimation Received Date
    /// </summary>
    public System.DateTime IntimationReceivedDate
    {
      get { return (System.DateTime)Attributes[Attribute.IntimationReceivedDate].Value; }
      set { Attributes[Attribute.IntimationReceivedDate].Value = value; }
    }
 
    /// <summary>
    /// Intimation Received From
    /// </summary>
    public string IntimationReceivedFrom
    {
      get { return Attributes[Attribute.IntimationReceivedFrom].Value as string; }
      set { Attributes[Attribute.IntimationReceivedFrom].Value = value; }
    }
 
    /// <summary>
    /// Legal Case Registered
    /// </summary>
    public bool LegalCaseRegistered
    {
      get { return (bool)Attributes[Attribute.LegalCaseRegistered].Value; }
      set { Attributes[Attribute.LegalCaseRegistered].Value = value; }
    }
 
    /// <summary>
    /// Legal Case Status
    /// </summary>
    public string LegalCaseStatus
    {
      get { return Attributes[Attribute.LegalCaseStatus].Value as string; }
      set { Attributes[Attribute.LegalCaseStatus].Value = value; }
    }
 
    /// <summary>
    /// Correct Capacity 
    /// </summary>
    public double LoadCarryingCapacity
    {
      get { return (double)Attributes[Attribute.LoadCarryingCapacity].Value; }
      set { Attributes[Attribute.LoadCarryingCapacity].Value = value; }
    }
 
    /// <summary>
    /// Load Carrying Units
    /// </summary>
    public Garvidor.Enterprise.Entities.WeightUnitsEnum LoadCarryingUnits
    {
      get { return (Garvidor.Enterprise.Entities.WeightUnitsEnum)Attributes[Attribute.LoadCarryingUnits].Value; }
      set { Attributes[Attribute.LoadCarryingUnits].Value = value; }
    }
 
    /// <summary>
    /// Load Challan Verified
    /// </summary>
    public bool LoadChallanVerified
    {
      get { return (bool)Attributes[Attribute.LoadChallanVerified].Value; }
      set { Attributes[Attribute.LoadChallanVerified].Value = value; }
    }
 
    /// <summary>
    /// Name Of Court
    /// </summary>
    public string NameOfCourt
    {
      get { return Attributes[Attribute.NameOfCourt].Value as string; }
      set { Attributes[Attribute.NameOfCourt].Value = value; }
    }
 
    /// <summary>
    /// Did the occupants suffer injury or death 
    /// </summary>
    public bool OccupantsInjuryDeath
    {
      get { return (bool)Attributes[Attribute.OccupantsInjuryDeath].Value; }
      set { Attributes[Attribute.OccupantsInjuryDeath].Value = value; }
    }
 
    /// <summary>
    /// No Of Passengers
    /// </summary>
    public int PassengerNumbers
    {
      get { return (int)Attributes[Attribute.PassengerNumbers].Value; }
      set { Attributes[Attribute.PassengerNumbers].Value = value; }
    }
 
    /// <summary>
    /// No Of Passengers Permitted
    /// </summary>
    public int PassengerNumbersPermitted
    {
      get { return (int)Attributes[Attribute.PassengerNumbersPermitted].Value; }
      set { Attributes[Attribute.PassengerNumbersPermitted].Value = value; }
    }
 
    /// <summary>
    /// Permit Type
    /// </summary>
    public Garvidor.Enterprise.Entities.PermitTypeEnum PermitType
    {
      get { return (Garvidor.Enterprise.Entities.PermitTypeEnum)Attributes[Attribute.PermitType].Value; }
      set { Attributes[Attribute.PermitType].Value = value; }
    }
 
    /// <summary>
    /// Place of Theft / Vandalism
    /// </summary>
    public string PlaceOfTheft
    {
      get { return Attributes[Attribute.PlaceOfTheft].Value as string; }
      set { Attributes[Attribute.PlaceOfTheft].Value = value; }
    }
 
    /// <summary>
    /// PoliceStation Name
    /// </summary>
    public string PoliceStationName
    {
      get { return Attributes[Attribute.PoliceStationName].Value as string; }
      set { Attributes[Attribute.PoliceStationName].Value = value; }
    }
 
    /// <summary>
    /// Were There Any Previous Accidents
    /// </summary>
    public bool PreviousAccident
    {
      get { return (bool)Attributes[Attribute.PreviousAccident].Value; }
      set { Attributes[Attribute.PreviousAccident].Value = value; }
    }
 
    /// <summary>
    /// Registration Certificate Received
    /// </summary>
    public bool RegCertReceived
    {
      get { return (bool)Attributes[Attribute.RegCertReceived].Value; }
      set { Attributes[Attribute.RegCertReceived].Value = value; }
    }
 
    /// <summary>
    /// Registration Certificate Verified
    /// </summary>
    public bool RegCertVerified
    {
      get { return (bool)Attributes[Attribute.RegCertVerified].Value; }
      set { Attributes[Attribute.RegCertVerified].Value = value; }
    }
 
    /// <summary>
    /// Registered Laden Weight
    /// </summary>
    public double RegisteredLadenWeight
    {
      get { return (double)Attributes[Attribute.RegisteredLadenWeight].Value; }
      set { Attributes[Attribute.RegisteredLadenWeight].Value = value; }
    }
 
    /// <summary>
    /// Registration Type
    /// </summary>
    public Garvidor.Enterprise.Entities.RegistrationTypeEnum RegistrationType
    {
      get { return (Garvidor.Enterprise.Entities.RegistrationTypeEnum)Attributes[Attribute.RegistrationType].Value; }
      set { Attributes[Attribute.RegistrationType].Value = value; }
    }
 
    /// <summary>
    /// Laden Weight Units
    /// </summary>
    public Garvidor.Enterprise.Entities.WeightUnitsEnum RegLadenWgtUnits
    {
      get { return (Garvidor.Enterprise.Entities.WeightUnitsEnum)Attributes[Attribute.RegLadenWgtUnits].Value; }
      set { Attributes[Attribute.RegLadenWgtUnits].Value = value; }
    }
 
    /// <summary>
    /// Date Of Reinspection
    /// </summary>
    public System.DateTime ReinspectionDate
    {
      get { return (System.DateTime)Attributes[Attribute.ReinspectionDate].Value; }
      set { Attributes[Attribute.ReinspectionDate].Value = value; }
    }
 
    /// <summary>
    /// Road Tax Valid To
    /// </summary>
    public System.DateTime RoadTaxValidToDate
    {
      get { return (System.DateTime)Attributes[Attribute.RoadTaxValidToDate].Value; }
      set { Attributes[Attribute.RoadTaxValidToDate].Value = value; }
    }
 
    /// <summary>
    /// Settlement Mode
    /// </summary>
    public Garvidor.Enterprise.Entities.SettlementModeEnum SettlementMode
    {
      get { return (Garvidor.Enterprise.Entities.SettlementModeEnum)Attributes[Attribute.SettlementMode].Value; }
      set { Attributes[Attribute.SettlementMode].Value = value; }
    }
 
    /// <summary>
    /// Spot Survey Received Date
    /// </summary>
    public System.DateTime SpotSurveyReceivedDate
    {
      get { return (System.DateTime)Attributes[Attribute.SpotSurveyReceivedDate].Value; }
      set { Attributes[Attribute.SpotSurveyReceivedDate].Value = value; }
    }
 
    /// <summary>
    /// Submit Salvage
    /// </summary>
    public bool SubmitSalvage
    {
      get { return (bool)Attributes[Attribute.SubmitSalvage].Value; }
      set { Attributes[Attribute.SubmitSalvage].Value = value; }
    }
 
    /// <summary>
    /// Is this a Theft Case?
    /// </summary>
    public bool TheftCase
    {
      get { return (bool)Attributes[Attribute.TheftCase].Value; }
      set { Attributes[Attribute.TheftCase].Value = value; }
    }
 
    /// <summary>
    /// Did 3rd party suffer injury or death?
    /// </summary>
    public bool ThirdPartyInjuryDeath
    {
      get { return (bool)Attributes[Attribute.ThirdPartyInjuryDeath].Value; }
      set { Attributes[Attribute.ThirdPartyInjuryDeath].Value = value; }
    }
 
    /// <summary>
    /// Did 3rd party cause property damage?
    /// </summary>
    public bool ThirdPartyPropertyDamage
    {
      get { return (bool)Attributes[Attribute.ThirdPartyPropertyDamage].Value; }
      set { Attributes[Attribute.ThirdPartyPropertyDamage].Value = value; }
    }
 
    /// <summary>
    /// Vehicle Fitness To Date
    /// </summary>
    public System.DateTime VehicleFitnessToDate
    {
      get { return (System.DateTime)Attributes[Attribute.VehicleFitnessToDate].Value; }
      set { Attributes[Attribute.VehicleFitnessToDate].Value = value; }
    }
 
    /// <summary>
    /// Vehicle Purpose
    /// </summary>
    public Garvidor.Enterprise.Entities.VehiclePurposeEnum VehiclePurpose
    {
      get { return (Garvidor.Enterprise.Entities.VehiclePurposeEnum)Attributes[Attribute.VehiclePurpose].Value; }
      set { Attributes[Attribute.VehiclePurpose].Value = value; }
    }
 
    /// <summary>
    /// Vehicle Speed
    /// </summary>
    public int VehicleSpeed
    {
      get { return (int)Attributes[Attribute.VehicleSpeed].Value; }
      set { Attributes[Attribute.VehicleSpeed].Value = value; }
    }
 
    /// <summary>
    /// Was the vehicle sidecar attached
    /// </summary>
    public bool WasSidecarAttached
    {
      get { return (bool)Attributes[Attribute.WasSidecarAttached].Value; }
      set { Attributes[Attribute.WasSidecarAttached].Value = value; }
    }
 
    /// <summary>
    /// Was the vehicle trailer attached
    /// </summary>
    public bool WasTrailerAttached
    {
      get { return (bool)Attributes[Attribute.WasTrailerAttached].Value; }
      set { Attributes[Attribute.WasTrailerAttached].Value = value; }
    }
 
		#region PersistenceInfo

    #region association (list) field
    /// <summary>  
    /// Parties
    /// </summary>  
    public EntityList<Parties> Parties
    {
      get { return (EntityList<Parties>)this.Associated[Association.Parties].AsList; }
    }		

    #endregion

    #region Assocation & Attribute Constants
    /// <summary>
    /// Names of the associations for IndiaClaim
    /// </summary>
    public static class Association
    {
      /// <summary>
      /// Parties
      /// </summary>
      public const string Parties = "Parties";
    }

    /// <summary>
    /// Names of the attributes for IndiaClaim
    /// </summary>
    public static class Attribute
    {
      /// <summary>
      /// Accident Place
      /// </summary>
      public const string AccidentPlace = "AccidentPlace";
      /// <summary>
      /// Date of Allotment for Surveyor
      /// </summary>
      public const string AllotmentOfSurveyorDate = "AllotmentOfSurveyorDate";
      /// <summary>
      /// Date, Approximate Liability Given
      /// </summary>
      public const string ApproxLiabilityGivenDate = "ApproxLiabilityGivenDate";
      /// <summary>
      /// To whom Approximate Liabilitywere given
      /// </summary>
      public const string ApproxLiabilityGivenTo = "ApproxLiabilityGivenTo";
      /// <summary>
      /// Claim Form received
      /// </summary>
      public const string ClaimFormReceived = "ClaimFormReceived";
      /// <summary>
      /// Claim form verified
      /// </summary>
      public const string ClaimFormVerified = "ClaimFormVerified";
      /// <summary>
      /// Damage Tally given
      /// </summary>
      public const string DamageTally = "DamageTally";
      /// <summary>
      /// Date Of Theft
      /// </summary>
      public const string DateOfTheft = "DateOfTheft";
      /// <summary>
      /// Dealer Outlet Code
      /// </summary>
      public const string DealerOutletCode = "DealerOutletCode";
      /// <summary>
      /// Driver Badge No.
      /// </summary>
      public const string DriverBadgeNumber = "DriverBadgeNumber";
      /// <summary>
      /// Driver Charged?
      /// </summary>
      public const string DriverCharged = "DriverCharged";
      /// <summary>
      /// Driver charge details
      /// </summary>
      public const string DriverChargeDetails = "DriverChargeDetails";
      /// <summary>
      /// For how long driver employed
      /// </summary>
      public const string DriverEmployed = "DriverEmployed";
      /// <summary>
      /// Driver Employed Units
      /// </summary>
      public const string DriverEmployedUnits = "DriverEmployedUnits";
      /// <summary>
      /// Driver Intoxicated
      /// </summary>
      public const string DriverIntoxicated = "DriverIntoxicated";
      /// <summary>
      /// Driving Licence Received
      /// </summary>
      public const string DrivingLicenceReceived = "DrivingLicenceReceived";
      /// <summary>
      /// Driving Licenece Verfied
      /// </summary>
      public const string DrivingLicenceVerified = "DrivingLicenceVerified";
      /// <summary>
      /// Endorsements
      /// </summary>
      public const string Endorsements = "Endorsements";
      /// <summary>
      /// Excess Imposed
      /// </summary>
      public const string ExcessImposed = "ExcessImposed";
      /// <summary>
      /// Excess Voluntary
      /// </summary>
      public const string ExcessVoluntary = "ExcessVoluntary";
      /// <summary>
      /// Date Feedback Given
      /// </summary>
      public const string FeedbackGivenDate = "FeedbackGivenDate";
      /// <summary>
      /// Feedback given To
      /// </summary>
      public const string FeedbackGivenTo = "FeedbackGivenTo";
      /// <summary>
      /// Goods Carried
      /// </summary>
      public const string GoodsCarried = "GoodsCarried";
      /// <summary>
      /// Goods Carried Unit
      /// </summary>
      public const string GoodsCarriedUnit = "GoodsCarriedUnit";
      /// <summary>
      /// Goods Carried Weight
      /// </summary>
      public const string GoodsCarriedWeight = "GoodsCarriedWeight";
      /// <summary>
      /// Subject to Hypothecation
      /// </summary>
      public const string Hypothecation = "Hypothecation";
      /// <summary>
      /// Did the incident been reported to the Police 
      /// </summary>
      public const string IncidentReportedToPolice = "IncidentReportedToPolice";
      /// <summary>
      /// Intimation Received Date
      /// </summary>
      public const string IntimationReceivedDate = "IntimationReceivedDate";
      /// <summary>
      /// Intimation Received From
      /// </summary>
      public const string IntimationReceivedFrom = "IntimationReceivedFrom";
      /// <summary>
      /// Legal Case Registered
      /// </summary>
      public const string LegalCaseRegistered = "LegalCaseRegistered";
      /// <summary>
      /// Legal Case Status
      /// </summary>
      public const string LegalCaseStatus = "LegalCaseStatus";
      /// <summary>
      /// Correct Capacity 
      /// </summary>
      public const string LoadCarryingCapacity = "LoadCarryingCapacity";
      /// <summary>
      /// Load Carrying Units
      /// </summary>
      public const string LoadCarryingUnits = "LoadCarryingUnits";
      /// <summary>
      /// Load Challan Verified
      /// </summary>
      public const string LoadChallanVerified = "LoadChallanVerified";
      /// <summary>
      /// Name Of Court
      /// </summary>
      public const string NameOfCourt = "NameOfCourt";
      /// <summary>
      /// Did the occupants suffer injury or death 
      /// </summary>
      public const string OccupantsInjuryDeath = "OccupantsInjuryDeath";
      /// <summary>
      /// No Of Passengers
      /// </summary>
      public const string PassengerNumbers = "PassengerNumbers";
      /// <summary>
      /// No Of Passengers Permitted
      /// </summary>
      public const string PassengerNumbersPermitted = "PassengerNumbersPermitted";
      /// <summary>
      /// Permit Type
      /// </summary>
      public const string PermitType = "PermitType";
      /// <summary>
      /// Place of Theft / Vandalism
      /// </summary>
      public const string PlaceOfTheft = "PlaceOfTheft";
      /// <summary>
      /// PoliceStation Name
      /// </summary>
      public const string PoliceStationName = "PoliceStationName";
      /// <summary>
      /// Were There Any Previous Accidents
      /// </summary>
      public const string PreviousAccident = "PreviousAccident";
      /// <summary>
      /// Registration Certificate Received
      /// </summary>
      public const string RegCertReceived = "RegCertReceived";
      /// <summary>
      /// Registration Certificate Verified
      /// </summary>
      public const string RegCertVerified = "RegCertVerified";
      /// <summary>
      /// Registered Laden Weight
      /// </summary>
      public const string RegisteredLadenWeight = "RegisteredLadenWeight";
      /// <summary>
      /// Registration Type
      /// </summary>
      public const string RegistrationType = "RegistrationType";
      /// <summary>
      /// Laden Weight Units
      /// </summary>
      public const string RegLadenWgtUnits = "RegLadenWgtUnits";
      /// <summary>
      /// Date Of Reinspection
      /// </summary>
      public const string ReinspectionDate = "ReinspectionDate";
      /// <summary>
      /// Road Tax Valid To
      /// </summary>
      public const string RoadTaxValidToDate = "RoadTaxValidToDate";
      /// <summary>
      /// Settlement Mode
      /// </summary>
      public const string SettlementMode = "SettlementMode";
      /// <summary>
      /// Spot Survey Received Date
      /// </summary>
      public const string SpotSurveyReceivedDate = "SpotSurveyReceivedDate";
      /// <summary>
      /// Submit Salvage
      /// </summary>
      public const string SubmitSalvage = "SubmitSalvage";
      /// <summary>
      /// Is this a Theft Case?
      /// </summary>
      public const string TheftCase = "TheftCase";
      /// <summary>
      /// Did 3rd party suffer injury or death?
      /// </summary>
      public const string ThirdPartyInjuryDeath = "ThirdPartyInjuryDeath";
      /// <summary>
      /// Did 3rd party cause property damage?
      /// </summary>
      public const string ThirdPartyPropertyDamage = "ThirdPartyPropertyDamage";
      /// <summary>
      /// Vehicle Fitness To Date
      /// </summary>
      public const string VehicleFitnessToDate = "VehicleFitnessToDate";
      /// <summary>
      /// Vehicle Purpose
      /// </summary>
      public const string VehiclePurpose = "VehiclePurpose";
      /// <summary>
      /// Vehicle Speed
      /// </summary>
      public const string VehicleSpeed = "VehicleSpeed";
      /// <summary>
      /// Was the vehicle sidecar attached
      /// </summary>
      public const string WasSidecarAttached = "WasSidecarAttached";
      /// <summary>
      /// Was the vehicle trailer attached
      /// </summary>
      public const string WasTrailerAttached = "WasTrailerAttached";
    }
    #endregion

		#endregion
    
  }
}
