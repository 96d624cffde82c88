/*
 * Holds one recorded change to a case: the name of a changed field, its old and new text, a parent
 * view name, and when and by whom the change was registered, tied to one AoAssessment. Each
 * property reads and writes an entry in the inherited Attributes or Associated collection, using
 * the names kept in the nested Association and Attribute classes. The constructor registers the
 * attributes before it builds the IsNull helper over the same collection.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// Both associations are declared with 1 and true, and each has a typed property below.
  /// PersistenceInfo receives OBID, CASLOG and AlneTia.
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "CASLOG", "AlneTia")]
  [Association("AoAssessment", "AoAssessment", 1, AggregationType.Composite, true)]
  [Association("RegisteredBy", "AeeBusRole", 1, AggregationType.Composite, true)]
  public class AoCaseLog 
      : DocumentEntity
  {
    // --------- custom nullable property support (and exception)
    AoCaseLogIsNull m_IsNull;
    /// <summary>
    /// Returns the helper that the constructor builds over Attributes. The field is assigned only
    /// there and is never replaced.
    /// </summary>
    public AoCaseLogIsNull IsNull { get { return m_IsNull; }}

    private void InitialiseAttributes()
    {
      // The number is the size given to each attribute: 50 or 255 for the strings and 0 for the
      // DateTime.
      AddAttributeInfo(Attribute.FieldName, 50, typeof (System.String));
      AddAttributeInfo(Attribute.NewValue, 255, typeof (System.String));
      AddAttributeInfo(Attribute.OldValue, 255, typeof (System.String));
      AddAttributeInfo(Attribute.ParentView, 50, typeof (System.String));
      AddAttributeInfo(Attribute.RegisteredDate, 0, typeof (System.DateTime));
    }

    /// <summary>
    /// Registers the five attributes first, then hands the filled Attributes collection to the
    /// IsNull helper. In the reverse order the helper would get the collection before these entries
    /// exist.
    /// </summary>
    public AoCaseLog()
    {
      InitialiseAttributes();
      // --------- custom nullable property support (and exception)
      m_IsNull = new AoCaseLogIsNull(Attributes);
    }

    /// <summary>
    /// Garvidor.Enterprise.Entities.AoCaseLog.FieldName
    /// </summary>
    public System.String 
                FieldName
    {
      get
      {
        // The as cast gives null instead of throwing when the stored value is missing or is not a
        // string.
        return Attributes[Attribute.FieldName].Value 
                      as System.String; 
      }
      set
      {
        Attributes[Attribute.FieldName].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoCaseLog.NewValue
    /// </summary>
    public System.String 
                NewValue
    {
      get
      {
        return Attributes[Attribute.NewValue].Value 
                      as System.String; 
      }
      set
      {
        Attributes[Attribute.NewValue].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoCaseLog.OldValue
    /// </summary>
    public System.String 
                OldValue
    {
      get
      {
        return Attributes[Attribute.OldValue].Value 
                      as System.String; 
      }
      set
      {
        Attributes[Attribute.OldValue].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoCaseLog.ParentView
    /// </summary>
    public System.String 
                ParentView
    {
      get
      {
        return Attributes[Attribute.ParentView].Value 
                      as System.String; 
      }
      set
      {
        Attributes[Attribute.ParentView].Value = value;
      }
    }
    /// <summary>
    ///     The date the event ocurred
    /// </summary>
    public System.DateTime RegisteredDate
    {
      get
      {
        // Unlike the string getters, this unboxing cast throws NullReferenceException when the
        // stored value is null and InvalidCastException when it holds another type.
        return (System.DateTime)Attributes[Attribute.RegisteredDate].Value;
      }
      set
      {
        Attributes[Attribute.RegisteredDate].Value = value;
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
        // The getter reads the link through AsObject, while the setter writes it through
        // AsList.Replace, passing the new AoAssessment.
        Associated[Association.AoAssessment].AsList.Replace(value);
      }
    }
    /// <summary>
    ///     The user who registered the event
    /// </summary>
    public AeeBusRole RegisteredBy
    {
      get
      {
        return (AeeBusRole)Associated[Association.RegisteredBy].AsObject;
      }
      set
      {
        Associated[Association.RegisteredBy].AsList.Replace(value);
      }
    }

    public static class Association
    {
      public const string AoAssessment = "AoAssessment";
      public const string RegisteredBy = "RegisteredBy";
    }
    /// <summary>
    /// Inside this class the name Attribute means this nested class, not System.Attribute, so calls
    /// such as AddAttributeInfo(Attribute.FieldName, …) use these strings.
    /// </summary>
    public static class Attribute
    {
      public const string FieldName = "FieldName";
      public const string NewValue = "NewValue";
      public const string OldValue = "OldValue";
      public const string ParentView = "ParentView";
      public const string RegisteredDate = "RegisteredDate";
    }
  }
}
