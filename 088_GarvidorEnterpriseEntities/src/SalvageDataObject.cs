/*
 * Holds a serializable snapshot of a Salvage record's values: the OBID plus thirty-eight fields of
 * Guid, enum, Currency, bool, DateTime and string type. The copying constructor takes each value
 * from a Salvage only when that field's IsNull flag is false, and leaves the rest at their
 * defaults. CopyBack writes every field to a target Salvage with no null check, and OBID goes
 * through the target's OID. The properties read and write the fields with no validation, so
 * changes made between the two copies reach the target exactly as set.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// Being [Serializable], every private field below is part of the serialized form, so adding,
  /// removing or renaming a field changes what existing serialized data maps onto.
  /// </summary>
  [Serializable]
  public class SalvageDataObject
  {
    #region Fields

    /// <summary>
    /// Guid.Empty unless the copying constructor or the OBID setter assigns it; unlike the other
    /// fields, it is copied without an IsNull check.
    /// </summary>
    private System.Guid m_OBID = System.Guid.Empty;
    private System.Guid m_ZendarexSalvageId;
    private BidsObtainedEnum m_BidsObtained;
    /// <summary>
    /// CashInLieu and CashInLieuFlag are separate fields that are copied independently, so nothing
    /// here keeps the amount and its flag consistent; the same holds for OwnerRetainsSalvage,
    /// ValueAgreed and their Flag fields.
    /// </summary>
    private Currency m_CashInLieu;
    private bool m_CashInLieuFlag;
    private DamageCauseEnum m_CauseOfDamage;
    private ChargesWaivedEnum m_ChargesWaived;
    private bool m_ClearedForDisposal;
    /// <summary>
    /// DailyStorageCharge with DailyStorageTBA, RecoveryCharge with RecoveryTBA, and
    /// TotalStorageCharge with TotalStorageTBA are likewise independent pairs; this class computes
    /// no total from the daily charge.
    /// </summary>
    private Currency m_DailyStorageCharge;
    private bool m_DailyStorageTBA;
    /// <summary>
    /// A DateTime field left unset stays DateTime.MinValue, which CopyBack then writes like any
    /// real date; StorageStartDate behaves the same way.
    /// </summary>
    private System.DateTime m_DateValueAgreed;
    private bool m_HldGrgInterested;
    private Currency m_HldGrgOffer;
    private KeyHolderEnum m_KeyHolder;
    private LiabilityCodeEnum m_LiabilityCode;
    private bool m_MayMoveSalvage;
    private bool m_NetworkToSalvageAgent;
    private NewForOldEnum m_NewForOld;
    private Currency m_OwnerRetainsSalvage;
    private bool m_OwnerRetainsSalvageFlag;
    private bool m_PersonalEffectsPresent;
    private Currency m_PreAccidentValue;
    private Currency m_RecoveryCharge;
    private bool m_RecoveryTBA;
    private SalvageActionEnum m_SalvageAction;
    private SalvageCategoryEnum m_SalvageCategory;
    /// <summary>
    /// Unlike its neighbours, this field and its property keep the Enum suffix of their type in the
    /// name, matching the IsNull member that the constructor checks.
    /// </summary>
    private SalvageProcessStatusEnum m_SalvageProcessStatusEnum;
    private string m_SalvageReference;
    private Currency m_SalvageValue;
    private ValuationGuideEnum m_SelectedValuation;
    private SellingVehicleEnum m_SellingVehicle;
    private System.DateTime m_StorageStartDate;
    private TotalLossEnum m_TotalLossDetails;
    private Currency m_TotalStorageCharge;
    private bool m_TotalStorageTBA;
    private Currency m_ValueAgreed;
    private bool m_ValueAgreedFlag;
    private bool m_VehicleAtInsured;
    private VehicleDriveableEnum m_VehicleDriveable;
    #endregion

    #region Convertors

    /// <summary>
    /// Constructors
    /// </summary>
    /// <param name="copyFrom"></param>
    public SalvageDataObject(Salvage copyFrom)
    {
// The OBID is read without consulting IsNull, while every other field below is guarded by its own
// flag on copyFrom.IsNull; a null copyFrom throws NullReferenceException on this first access.
m_OBID = copyFrom.OBID;
// Each guarded line copies only when the flag for that same field is false. For example, if
// IsNull.CashInLieuFlag is true, m_CashInLieuFlag keeps false and a later CopyBack assigns false
// to the target.
if(!copyFrom.IsNull.ZendarexSalvageId) m_ZendarexSalvageId = copyFrom.ZendarexSalvageId;
if(!copyFrom.IsNull.BidsObtained) m_BidsObtained = copyFrom.BidsObtained;
if(!copyFrom.IsNull.CashInLieu) m_CashInLieu = copyFrom.CashInLieu;
if(!copyFrom.IsNull.CashInLieuFlag) m_CashInLieuFlag = copyFrom.CashInLieuFlag;
if(!copyFrom.IsNull.CauseOfDamage) m_CauseOfDamage = copyFrom.CauseOfDamage;
if(!copyFrom.IsNull.ChargesWaived) m_ChargesWaived = copyFrom.ChargesWaived;
if(!copyFrom.IsNull.ClearedForDisposal) m_ClearedForDisposal = copyFrom.ClearedForDisposal;
if(!copyFrom.IsNull.DailyStorageCharge) m_DailyStorageCharge = copyFrom.DailyStorageCharge;
if(!copyFrom.IsNull.DailyStorageTBA) m_DailyStorageTBA = copyFrom.DailyStorageTBA;
if(!copyFrom.IsNull.DateValueAgreed) m_DateValueAgreed = copyFrom.DateValueAgreed;
if(!copyFrom.IsNull.HldGrgInterested) m_HldGrgInterested = copyFrom.HldGrgInterested;
if(!copyFrom.IsNull.HldGrgOffer) m_HldGrgOffer = copyFrom.HldGrgOffer;
if(!copyFrom.IsNull.KeyHolder) m_KeyHolder = copyFrom.KeyHolder;
if(!copyFrom.IsNull.LiabilityCode) m_LiabilityCode = copyFrom.LiabilityCode;
if(!copyFrom.IsNull.MayMoveSalvage) m_MayMoveSalvage = copyFrom.MayMoveSalvage;
if(!copyFrom.IsNull.NetworkToSalvageAgent) m_NetworkToSalvageAgent = copyFrom.NetworkToSalvageAgent;
if(!copyFrom.IsNull.NewForOld) m_NewForOld = copyFrom.NewForOld;
if(!copyFrom.IsNull.OwnerRetainsSalvage) m_OwnerRetainsSalvage = copyFrom.OwnerRetainsSalvage;
if(!copyFrom.IsNull.OwnerRetainsSalvageFlag) m_OwnerRetainsSalvageFlag = copyFrom.OwnerRetainsSalvageFlag;
if(!copyFrom.IsNull.PersonalEffectsPresent) m_PersonalEffectsPresent = copyFrom.PersonalEffectsPresent;
if(!copyFrom.IsNull.PreAccidentValue) m_PreAccidentValue = copyFrom.PreAccidentValue;
if(!copyFrom.IsNull.RecoveryCharge) m_RecoveryCharge = copyFrom.RecoveryCharge;
if(!copyFrom.IsNull.RecoveryTBA) m_RecoveryTBA = copyFrom.RecoveryTBA;
if(!copyFrom.IsNull.SalvageAction) m_SalvageAction = copyFrom.SalvageAction;
if(!copyFrom.IsNull.SalvageCategory) m_SalvageCategory = copyFrom.SalvageCategory;
if(!copyFrom.IsNull.SalvageProcessStatusEnum) m_SalvageProcessStatusEnum = copyFrom.SalvageProcessStatusEnum;
// A string skipped as null stays null here, and CopyBack assigns that null to the target's
// SalvageReference.
if(!copyFrom.IsNull.SalvageReference) m_SalvageReference = copyFrom.SalvageReference;
if(!copyFrom.IsNull.SalvageValue) m_SalvageValue = copyFrom.SalvageValue;
if(!copyFrom.IsNull.SelectedValuation) m_SelectedValuation = copyFrom.SelectedValuation;
if(!copyFrom.IsNull.SellingVehicle) m_SellingVehicle = copyFrom.SellingVehicle;
if(!copyFrom.IsNull.StorageStartDate) m_StorageStartDate = copyFrom.StorageStartDate;
if(!copyFrom.IsNull.TotalLossDetails) m_TotalLossDetails = copyFrom.TotalLossDetails;
if(!copyFrom.IsNull.TotalStorageCharge) m_TotalStorageCharge = copyFrom.TotalStorageCharge;
if(!copyFrom.IsNull.TotalStorageTBA) m_TotalStorageTBA = copyFrom.TotalStorageTBA;
if(!copyFrom.IsNull.ValueAgreed) m_ValueAgreed = copyFrom.ValueAgreed;
if(!copyFrom.IsNull.ValueAgreedFlag) m_ValueAgreedFlag = copyFrom.ValueAgreedFlag;
if(!copyFrom.IsNull.VehicleAtInsured) m_VehicleAtInsured = copyFrom.VehicleAtInsured;
// A new Salvage field has to be added to this constructor, to CopyBack and to the properties
// together, or it silently drops out of the round trip.
if(!copyFrom.IsNull.VehicleDriveable) m_VehicleDriveable = copyFrom.VehicleDriveable;
    }

    /// <summary>
    /// Leaves all fields at their defaults: Guid.Empty, false, zero-valued enums, DateTime.MinValue
    /// and a null string, while Currency fields hold that type's default.
    /// </summary>
    public SalvageDataObject()
    {
    }

    /// Copies property values of UI entities to BO entities 
    /// </summary>
    /// <param name="copyTo"></param>
    public void CopyBack(Salvage copyTo)
    {
      // Assigns every field in turn without looking at any null flag, so fields that were null on
      // the source come back as their defaults rather than being skipped. OBID goes through
      // copyTo.OID, not a direct OBID property.
      copyTo.OID.OBID = this.m_OBID;
      copyTo.ZendarexSalvageId = this.m_ZendarexSalvageId;
      copyTo.BidsObtained = this.m_BidsObtained;
      copyTo.CashInLieu = this.m_CashInLieu;
      copyTo.CashInLieuFlag = this.m_CashInLieuFlag;
      copyTo.CauseOfDamage = this.m_CauseOfDamage;
      copyTo.ChargesWaived = this.m_ChargesWaived;
      copyTo.ClearedForDisposal = this.m_ClearedForDisposal;
      copyTo.DailyStorageCharge = this.m_DailyStorageCharge;
      copyTo.DailyStorageTBA = this.m_DailyStorageTBA;
      copyTo.DateValueAgreed = this.m_DateValueAgreed;
      copyTo.HldGrgInterested = this.m_HldGrgInterested;
      copyTo.HldGrgOffer = this.m_HldGrgOffer;
      copyTo.KeyHolder = this.m_KeyHolder;
      copyTo.LiabilityCode = this.m_LiabilityCode;
      copyTo.MayMoveSalvage = this.m_MayMoveSalvage;
      copyTo.NetworkToSalvageAgent = this.m_NetworkToSalvageAgent;
      copyTo.NewForOld = this.m_NewForOld;
      copyTo.OwnerRetainsSalvage = this.m_OwnerRetainsSalvage;
      copyTo.OwnerRetainsSalvageFlag = this.m_OwnerRetainsSalvageFlag;
      copyTo.PersonalEffectsPresent = this.m_PersonalEffectsPresent;
      copyTo.PreAccidentValue = this.m_PreAccidentValue;
      copyTo.RecoveryCharge = this.m_RecoveryCharge;
      copyTo.RecoveryTBA = this.m_RecoveryTBA;
      copyTo.SalvageAction = this.m_SalvageAction;
      copyTo.SalvageCategory = this.m_SalvageCategory;
      copyTo.SalvageProcessStatusEnum = this.m_SalvageProcessStatusEnum;
      copyTo.SalvageReference = this.m_SalvageReference;
      copyTo.SalvageValue = this.m_SalvageValue;
      copyTo.SelectedValuation = this.m_SelectedValuation;
      copyTo.SellingVehicle = this.m_SellingVehicle;
      copyTo.StorageStartDate = this.m_StorageStartDate;
      copyTo.TotalLossDetails = this.m_TotalLossDetails;
      copyTo.TotalStorageCharge = this.m_TotalStorageCharge;
      copyTo.TotalStorageTBA = this.m_TotalStorageTBA;
      copyTo.ValueAgreed = this.m_ValueAgreed;
      copyTo.ValueAgreedFlag = this.m_ValueAgreedFlag;
      copyTo.VehicleAtInsured = this.m_VehicleAtInsured;
      // The last assignment: nothing iterates the fields automatically, so any field added to the
      // class needs its own matching line here.
      copyTo.VehicleDriveable = this.m_VehicleDriveable;
    }
    #endregion

    #region Public Properties

    /// <summary>
    /// The setters below only store the value and none of them validates, so an undefined enum
    /// number, a null string or a default date is accepted as is.
    /// </summary>
    public System.Guid OBID
    {
      get
      {
        return m_OBID;
      }

      set
      {
        m_OBID = value;
      }
    }
public System.Guid ZendarexSalvageId
{
  get
  {
    return m_ZendarexSalvageId;
  }
  set
  {
    m_ZendarexSalvageId = value;
  }
}
public BidsObtainedEnum BidsObtained
{
  get
  {
    return m_BidsObtained;
  }
  set
  {
    m_BidsObtained = value;
  }
}
public Currency CashInLieu
{
  get
  {
    return m_CashInLieu;
  }
  set
  {
    m_CashInLieu = value;
  }
}
public bool CashInLieuFlag
{
  get
  {
    return m_CashInLieuFlag;
  }
  set
  {
    m_CashInLieuFlag = value;
  }
}
public DamageCauseEnum CauseOfDamage
{
  get
  {
    return m_CauseOfDamage;
  }
  set
  {
    m_CauseOfDamage = value;
  }
}
public ChargesWaivedEnum ChargesWaived
{
  get
  {
    return m_ChargesWaived;
  }
  set
  {
    m_ChargesWaived = value;
  }
}
public bool ClearedForDisposal
{
  get
  {
    return m_ClearedForDisposal;
  }
  set
  {
    m_ClearedForDisposal = value;
  }
}
public Currency DailyStorageCharge
{
  get
  {
    return m_DailyStorageCharge;
  }
  set
  {
    m_DailyStorageCharge = value;
  }
}
public bool DailyStorageTBA
{
  get
  {
    return m_DailyStorageTBA;
  }
  set
  {
    m_DailyStorageTBA = value;
  }
}
/// <summary>
/// DateValueAgreed, ValueAgreed and ValueAgreedFlag are set separately; changing one through its
/// property leaves the others untouched.
/// </summary>
public System.DateTime DateValueAgreed
{
  get
  {
    return m_DateValueAgreed;
  }
  set
  {
    m_DateValueAgreed = value;
  }
}
public bool HldGrgInterested
{
  get
  {
    return m_HldGrgInterested;
  }
  set
  {
    m_HldGrgInterested = value;
  }
}
public Currency HldGrgOffer
{
  get
  {
    return m_HldGrgOffer;
  }
  set
  {
    m_HldGrgOffer = value;
  }
}
public KeyHolderEnum KeyHolder
{
  get
  {
    return m_KeyHolder;
  }
  set
  {
    m_KeyHolder = value;
  }
}
public LiabilityCodeEnum LiabilityCode
{
  get
  {
    return m_LiabilityCode;
  }
  set
  {
    m_LiabilityCode = value;
  }
}
public bool MayMoveSalvage
{
  get
  {
    return m_MayMoveSalvage;
  }
  set
  {
    m_MayMoveSalvage = value;
  }
}
public bool NetworkToSalvageAgent
{
  get
  {
    return m_NetworkToSalvageAgent;
  }
  set
  {
    m_NetworkToSalvageAgent = value;
  }
}
public NewForOldEnum NewForOld
{
  get
  {
    return m_NewForOld;
  }
  set
  {
    m_NewForOld = value;
  }
}
public Currency OwnerRetainsSalvage
{
  get
  {
    return m_OwnerRetainsSalvage;
  }
  set
  {
    m_OwnerRetainsSalvage = value;
  }
}
public bool OwnerRetainsSalvageFlag
{
  get
  {
    return m_OwnerRetainsSalvageFlag;
  }
  set
  {
    m_OwnerRetainsSalvageFlag = value;
  }
}
public bool PersonalEffectsPresent
{
  get
  {
    return m_PersonalEffectsPresent;
  }
  set
  {
    m_PersonalEffectsPresent = value;
  }
}
public Currency PreAccidentValue
{
  get
  {
    return m_PreAccidentValue;
  }
  set
  {
    m_PreAccidentValue = value;
  }
}
public Currency RecoveryCharge
{
  get
  {
    return m_RecoveryCharge;
  }
  set
  {
    m_RecoveryCharge = value;
  }
}
public bool RecoveryTBA
{
  get
  {
    return m_RecoveryTBA;
  }
  set
  {
    m_RecoveryTBA = value;
  }
}
public SalvageActionEnum SalvageAction
{
  get
  {
    return m_SalvageAction;
  }
  set
  {
    m_SalvageAction = value;
  }
}
public SalvageCategoryEnum SalvageCategory
{
  get
  {
    return m_SalvageCategory;
  }
  set
  {
    m_SalvageCategory = value;
  }
}
/// <summary>
/// The property shares its name with its type SalvageProcessStatusEnum, which C# allows; inside
/// this class the name resolves to the property or to the type by context.
/// </summary>
public SalvageProcessStatusEnum SalvageProcessStatusEnum
{
  get
  {
    return m_SalvageProcessStatusEnum;
  }
  set
  {
    m_SalvageProcessStatusEnum = value;
  }
}
public string SalvageReference
{
  get
  {
    return m_SalvageReference;
  }
  set
  {
    m_SalvageReference = value;
  }
}
public Currency SalvageValue
{
  get
  {
    return m_SalvageValue;
  }
  set
  {
    m_SalvageValue = value;
  }
}
public ValuationGuideEnum SelectedValuation
{
  get
  {
    return m_SelectedValuation;
  }
  set
  {
    m_SelectedValuation = value;
  }
}
public SellingVehicleEnum SellingVehicle
{
  get
  {
    return m_SellingVehicle;
  }
  set
  {
    m_SellingVehicle = value;
  }
}
public System.DateTime StorageStartDate
{
  get
  {
    return m_StorageStartDate;
  }
  set
  {
    m_StorageStartDate = value;
  }
}
public TotalLossEnum TotalLossDetails
{
  get
  {
    return m_TotalLossDetails;
  }
  set
  {
    m_TotalLossDetails = value;
  }
}
public Currency TotalStorageCharge
{
  get
  {
    return m_TotalStorageCharge;
  }
  set
  {
    m_TotalStorageCharge = value;
  }
}
public bool TotalStorageTBA
{
  get
  {
    return m_TotalStorageTBA;
  }
  set
  {
    m_TotalStorageTBA = value;
  }
}
public Currency ValueAgreed
{
  get
  {
    return m_ValueAgreed;
  }
  set
  {
    m_ValueAgreed = value;
  }
}
public bool ValueAgreedFlag
{
  get
  {
    return m_ValueAgreedFlag;
  }
  set
  {
    m_ValueAgreedFlag = value;
  }
}
public bool VehicleAtInsured
{
  get
  {
    return m_VehicleAtInsured;
  }
  set
  {
    m_VehicleAtInsured = value;
  }
}
/// <summary>
/// Like every property here, its value reaches a Salvage only when CopyBack is called; setting it
/// alone changes nothing on any Salvage.
/// </summary>
public VehicleDriveableEnum VehicleDriveable
{
  get
  {
    return m_VehicleDriveable;
  }
  set
  {
    m_VehicleDriveable = value;
  }
}
    #endregion


  }

}
