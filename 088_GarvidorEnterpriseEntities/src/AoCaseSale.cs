/*
 * Records the sale of a case: the auction and sold amounts as Currency, an EaseOnline bid
 * identifier, the repair type and the saved date. The sale is linked to one AoAssessment and to
 * two AeeBusRole parties, Buyer and BsCompany. Every property is a thin typed view over an entry
 * in the inherited Attributes or Associated collection, keyed by the constants in the nested
 * classes. The constructor runs InitialiseAttributes before the IsNull helper wraps the
 * collection.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// Buyer and BsCompany point to the same AeeBusRole type, so only their association names tell
  /// them apart, and those names must stay distinct.
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "CASSAL", "AlneTia")]
  [Association("AoAssessment", "AoAssessment", 1, AggregationType.Composite, true)]
  [Association("Buyer", "AeeBusRole", 1, AggregationType.Composite, true)]
  [Association("BsCompany", "AeeBusRole", 1, AggregationType.Composite, true)]
  public class AoCaseSale 
      : DocumentEntity
  {
    // --------- custom nullable property support (and exception)
    AoCaseSaleIsNull m_IsNull;
    public AoCaseSaleIsNull IsNull { get { return m_IsNull; }}

    private void InitialiseAttributes()
    {
      AddAttributeInfo(Attribute.AuctionValue, 0, typeof (Currency));
      // EaseOnlineBidID is the only string attribute and is registered with size 20. The Currency,
      // enum and DateTime attributes use 0.
      AddAttributeInfo(Attribute.EaseOnlineBidID, 20, typeof (System.String));
      AddAttributeInfo(Attribute.RepairType, 0, typeof (AoRepairTypeEnum));
      AddAttributeInfo(Attribute.SavedDate, 0, typeof (System.DateTime));
      AddAttributeInfo(Attribute.SoldValue, 0, typeof (Currency));
    }

    public AoCaseSale()
    {
      InitialiseAttributes();
      // --------- custom nullable property support (and exception)
      m_IsNull = new AoCaseSaleIsNull(Attributes);
    }

    /// <summary>
    /// Garvidor.Enterprise.Entities.AoCaseSale.AuctionValue
    /// </summary>
    public Currency 
                AuctionValue
    {
      get
      {
        // Uses a direct cast rather than as, so a stored value of another type throws
        // InvalidCastException instead of giving null.
        return (Currency)Attributes[Attribute.AuctionValue].Value;
      }
      set
      {
        Attributes[Attribute.AuctionValue].Value = value;
      }
    }
    /// <summary>
    ///     EaseOnline bidAutoId
    /// </summary>
    public System.String 
                EaseOnlineBidID
    {
      get
      {
        // Returns null instead of throwing when no string is stored.
        return Attributes[Attribute.EaseOnlineBidID].Value 
                      as System.String; 
      }
      set
      {
        Attributes[Attribute.EaseOnlineBidID].Value = value;
      }
    }
    /// <summary>
    ///     Repair type
    /// </summary>
    public AoRepairTypeEnum 
                RepairType
    {
      get
      {
        return (AoRepairTypeEnum)Attributes[Attribute.RepairType].Value;
      }
      set
      {
        Attributes[Attribute.RepairType].Value = value;
      }
    }
    /// <summary>
    ///     Is the date whe the case was sent in EaseOnline
    /// </summary>
    public System.DateTime SavedDate
    {
      get
      {
        // DateTime is a value type, so a null stored value makes this unboxing cast throw
        // NullReferenceException.
        return (System.DateTime)Attributes[Attribute.SavedDate].Value;
      }
      set
      {
        Attributes[Attribute.SavedDate].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoCaseSale.SoldValue
    /// </summary>
    public Currency 
                SoldValue
    {
      get
      {
        return (Currency)Attributes[Attribute.SoldValue].Value;
      }
      set
      {
        Attributes[Attribute.SoldValue].Value = value;
      }
    }
    /// <summary>
    ///     The assessment
    /// </summary>
    public AoAssessment AoAssessment
    {
      get
      {
        return (AoAssessment)Associated[Association.AoAssessment].AsObject;
      }
      set
      {
        Associated[Association.AoAssessment].AsList.Replace(value);
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoCaseSale.Buyer
    /// </summary>
    public AeeBusRole Buyer
    {
      get
      {
        // Reads the link named Buyer. BsCompany below reads a separate link of the same AeeBusRole
        // type.
        return (AeeBusRole)Associated[Association.Buyer].AsObject;
      }
      set
      {
        Associated[Association.Buyer].AsList.Replace(value);
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoCaseSale.BsCompany
    /// </summary>
    public AeeBusRole BsCompany
    {
      get
      {
        return (AeeBusRole)Associated[Association.BsCompany].AsObject;
      }
      set
      {
        Associated[Association.BsCompany].AsList.Replace(value);
      }
    }

    /// <summary>
    /// These strings must match the names given in the Association attributes on the class, because
    /// the properties look up the links by them.
    /// </summary>
    public static class Association
    {
      public const string AoAssessment = "AoAssessment";
      public const string Buyer = "Buyer";
      public const string BsCompany = "BsCompany";
    }
    public static class Attribute
    {
      public const string AuctionValue = "AuctionValue";
      public const string EaseOnlineBidID = "EaseOnlineBidID";
      public const string RepairType = "RepairType";
      public const string SavedDate = "SavedDate";
      public const string SoldValue = "SoldValue";
    }
  }
}
