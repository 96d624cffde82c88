/*
 * Records one demerit against an assessment as a DemeritType enum and a Currency amount, linked to
 * one AoAssessment. Both values sit in the inherited Attributes collection under the nested
 * constant names.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// PersistenceInfo stores this entity as DEMERI under AlneTia. Its single association is
  /// declared with 1 and true.
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "DEMERI", "AlneTia")]
  [Association("AoAssessment", "AoAssessment", 1, AggregationType.Composite, true)]
  public class AoDemerit 
      : DocumentEntity
  {
    // --------- custom nullable property support (and exception)
    AoDemeritIsNull m_IsNull;
    public AoDemeritIsNull IsNull { get { return m_IsNull; }}

    private void InitialiseAttributes()
    {
      // Neither attribute is a string, so both get size 0.
      AddAttributeInfo(Attribute.DemeritType, 0, typeof (AoDemeritTypeEnum));
      AddAttributeInfo(Attribute.DemeritValue, 0, typeof (Currency));
    }

    public AoDemerit()
    {
      InitialiseAttributes();
      // --------- custom nullable property support (and exception)
      m_IsNull = new AoDemeritIsNull(Attributes);
    }

    /// <summary>
    ///     Demerit type
    /// </summary>
    public AoDemeritTypeEnum 
                DemeritType
    {
      get
      {
        // Unboxing to AoDemeritTypeEnum throws NullReferenceException if no value is stored.
        return (AoDemeritTypeEnum)Attributes[Attribute.DemeritType].Value;
      }
      set
      {
        Attributes[Attribute.DemeritType].Value = value;
      }
    }
    /// <summary>
    ///     Demerit value
    /// </summary>
    public Currency 
                DemeritValue
    {
      get
      {
        // A direct cast to Currency, so a stored value of another type throws InvalidCastException
        // instead of giving null.
        return (Currency)Attributes[Attribute.DemeritValue].Value;
      }
      set
      {
        Attributes[Attribute.DemeritValue].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoDemerit.AoAssessment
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

    public static class Association
    {
      public const string AoAssessment = "AoAssessment";
    }
    public static class Attribute
    {
      public const string DemeritType = "DemeritType";
      public const string DemeritValue = "DemeritValue";
    }
  }
}
