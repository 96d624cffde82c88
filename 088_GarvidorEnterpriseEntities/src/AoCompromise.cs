/*
 * Records an agreement on an assessment: its date and type, whether it is active, the last
 * notification date and the sales type. It is linked to one AoAssessment and to the AeeBusRole
 * that registered it. Each property reads or writes an entry in the inherited Attributes or
 * Associated collection, named by the nested constants. The constructor registers the five
 * attributes before it builds the IsNull helper, which receives that same collection.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// PersistenceInfo stores this entity as COMPRO under AlneTia. Both associations are declared
  /// with 1 and true and have typed properties.
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "COMPRO", "AlneTia")]
  [Association("AoAssessment", "AoAssessment", 1, AggregationType.Composite, true)]
  [Association("RegisteredBy", "AeeBusRole", 1, AggregationType.Composite, true)]
  public class AoCompromise 
      : DocumentEntity
  {
    // --------- custom nullable property support (and exception)
    AoCompromiseIsNull m_IsNull;
    public AoCompromiseIsNull IsNull { get { return m_IsNull; }}

    private void InitialiseAttributes()
    {
      // All five attributes are value types or enums, so each is registered with size 0.
      AddAttributeInfo(Attribute.CompromiseDate, 0, typeof (System.DateTime));
      AddAttributeInfo(Attribute.CompromiseType, 0, typeof (AoCompromiseTypeEnum));
      AddAttributeInfo(Attribute.IsActive, 0, typeof (System.Boolean));
      AddAttributeInfo(Attribute.LastNotifDate, 0, typeof (System.DateTime));
      AddAttributeInfo(Attribute.SalesType, 0, typeof (AoSalesTypeEnum));
    }

    public AoCompromise()
    {
      InitialiseAttributes();
      // --------- custom nullable property support (and exception)
      m_IsNull = new AoCompromiseIsNull(Attributes);
    }

    /// <summary>
    /// Garvidor.Enterprise.Entities.AoCompromise.CompromiseDate
    /// </summary>
    public System.DateTime 
                CompromiseDate
    {
      get
      {
        // CompromiseDate and LastNotifDate are two DateTime values kept under separate names. Each
        // unboxing cast throws NullReferenceException if its entry holds null.
        return (System.DateTime)Attributes[Attribute.CompromiseDate].Value;
      }
      set
      {
        Attributes[Attribute.CompromiseDate].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoCompromise.CompromiseType
    /// </summary>
    public AoCompromiseTypeEnum 
                CompromiseType
    {
      get
      {
        // Unboxes to AoCompromiseTypeEnum. A value stored as a different enum type throws
        // InvalidCastException.
        return (AoCompromiseTypeEnum)Attributes[Attribute.CompromiseType].Value;
      }
      set
      {
        Attributes[Attribute.CompromiseType].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoCompromise.IsActive
    /// </summary>
    public System.Boolean 
                IsActive
    {
      get
      {
        return (System.Boolean)Attributes[Attribute.IsActive].Value;
      }
      set
      {
        Attributes[Attribute.IsActive].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoCompromise.LastNotifDate
    /// </summary>
    public System.DateTime 
                LastNotifDate
    {
      get
      {
        return (System.DateTime)Attributes[Attribute.LastNotifDate].Value;
      }
      set
      {
        Attributes[Attribute.LastNotifDate].Value = value;
      }
    }
    /// <summary>
    ///     Sales Type
    /// </summary>
    public AoSalesTypeEnum 
                SalesType
    {
      get
      {
        // Uses the same AoSalesTypeEnum as AoCaseProcessDocum.SalesType.
        return (AoSalesTypeEnum)Attributes[Attribute.SalesType].Value;
      }
      set
      {
        Attributes[Attribute.SalesType].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoCompromise.AoAssessment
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
    /// Garvidor.Enterprise.Entities.AoCompromise.RegisteredBy
    /// </summary>
    public AeeBusRole RegisteredBy
    {
      get
      {
        return (AeeBusRole)Associated[Association.RegisteredBy].AsObject;
      }
      set
      {
        // Replaces the registering party. The getter reads it back with AsObject and a cast to
        // AeeBusRole.
        Associated[Association.RegisteredBy].AsList.Replace(value);
      }
    }

    public static class Association
    {
      public const string AoAssessment = "AoAssessment";
      public const string RegisteredBy = "RegisteredBy";
    }
    /// <summary>
    /// Each name here is both the key passed to AddAttributeInfo and the index the properties use,
    /// so renaming a constant changes the key the entity registers and reads.
    /// </summary>
    public static class Attribute
    {
      public const string CompromiseDate = "CompromiseDate";
      public const string CompromiseType = "CompromiseType";
      public const string IsActive = "IsActive";
      public const string LastNotifDate = "LastNotifDate";
      public const string SalesType = "SalesType";
    }
  }
}
