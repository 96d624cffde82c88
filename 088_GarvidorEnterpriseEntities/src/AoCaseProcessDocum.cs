/*
 * Describes one document that a case configuration requires for a given process type and sales
 * type, with flags for active and mandatory, linked to one AoCaseConfig. The values live in the
 * inherited Attributes collection registered by InitialiseAttributes. The config link lives in
 * Associated, and both are keyed by the string constants in the nested classes. The constructor
 * registers the attributes before it creates the IsNull helper over them.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// Only AoCaseConfig, declared with 1 and true, has a typed property and a constant. The
  /// ProcessDocum link to AoCaseAttachment, declared with 0 and false, has neither in this class.
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "CASDOC", "AlneTia")]
  [Association("AoCaseConfig", "AoCaseConfig", 1, AggregationType.Composite, true)]
  [Association("ProcessDocum", "AoCaseAttachment", 0, AggregationType.Composite, false)]
  public class AoCaseProcessDocum 
      : DocumentEntity
  {
    // --------- custom nullable property support (and exception)
    AoCaseProcessDocumIsNull m_IsNull;
    public AoCaseProcessDocumIsNull IsNull { get { return m_IsNull; }}

    private void InitialiseAttributes()
    {
      // DocumentName is the only string and gets size 255. The boolean and enum attributes are
      // registered with size 0.
      AddAttributeInfo(Attribute.DocumentName, 255, typeof (System.String));
      AddAttributeInfo(Attribute.IsActive, 0, typeof (System.Boolean));
      AddAttributeInfo(Attribute.IsMandatory, 0, typeof (System.Boolean));
      AddAttributeInfo(Attribute.ProcessType, 0, typeof (AoProcessTypeEnum));
      AddAttributeInfo(Attribute.SalesType, 0, typeof (AoSalesTypeEnum));
    }

    public AoCaseProcessDocum()
    {
      InitialiseAttributes();
      // --------- custom nullable property support (and exception)
      m_IsNull = new AoCaseProcessDocumIsNull(Attributes);
    }

    /// <summary>
    ///     Documentation Required
    /// </summary>
    public System.String 
                DocumentName
    {
      get
      {
        return Attributes[Attribute.DocumentName].Value 
                      as System.String; 
      }
      set
      {
        Attributes[Attribute.DocumentName].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoCaseProcessDocum.IsActive
    /// </summary>
    public System.Boolean 
                IsActive
    {
      get
      {
        // If the stored value is null, this unboxing cast throws NullReferenceException. If it is
        // of another type, the cast throws InvalidCastException.
        return (System.Boolean)Attributes[Attribute.IsActive].Value;
      }
      set
      {
        Attributes[Attribute.IsActive].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoCaseProcessDocum.IsMandatory
    /// </summary>
    public System.Boolean 
                IsMandatory
    {
      get
      {
        return (System.Boolean)Attributes[Attribute.IsMandatory].Value;
      }
      set
      {
        Attributes[Attribute.IsMandatory].Value = value;
      }
    }
    /// <summary>
    ///     Process Type
    /// </summary>
    public AoProcessTypeEnum 
                ProcessType
    {
      get
      {
        // The stored object is cast straight to AoProcessTypeEnum, so it must hold that enum. A
        // boxed value of the enum's underlying integral type also unboxes.
        return (AoProcessTypeEnum)Attributes[Attribute.ProcessType].Value;
      }
      set
      {
        Attributes[Attribute.ProcessType].Value = value;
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
        return (AoSalesTypeEnum)Attributes[Attribute.SalesType].Value;
      }
      set
      {
        Attributes[Attribute.SalesType].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoCaseProcessDocum.AoCaseConfig
    /// </summary>
    public AoCaseConfig AoCaseConfig
    {
      get
      {
        return (AoCaseConfig)Associated[Association.AoCaseConfig].AsObject;
      }
      set
      {
        // Replace passes the new config to the single link, which the getter reads back through
        // AsObject.
        Associated[Association.AoCaseConfig].AsList.Replace(value);
      }
    }

    public static class Association
    {
      public const string AoCaseConfig = "AoCaseConfig";
    }
    public static class Attribute
    {
      public const string DocumentName = "DocumentName";
      public const string IsActive = "IsActive";
      public const string IsMandatory = "IsMandatory";
      public const string ProcessType = "ProcessType";
      public const string SalesType = "SalesType";
    }
  }
}
