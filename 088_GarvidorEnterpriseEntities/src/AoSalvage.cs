/*
 * Records a salvage evaluation of a vehicle. It holds commercial value, market value and estimated
 * repair total as Currency, plus evaluation notes, general notes, a Repairable flag, a signature
 * as bytes and the Guid of an assessment, and it is linked to one AoSurveyor. The assessment is
 * held as a plain Guid attribute rather than an association, so this class exposes only the
 * identifier and no AoAssessment property. All values share the inherited Attributes collection
 * keyed by the nested constants, and the constructor registers them before it builds the IsNull
 * helper.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// PersistenceInfo stores this entity as AOSSVG under AOSalvage_NET. The AoSalvage link to
  /// AoSlvgChecklist, declared with 0 and false, has no typed property here.
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "AOSSVG", "AOSalvage_NET")]
  [Association("AoSurveyor", "AoSurveyor", 1, AggregationType.Composite, true)]
  [Association("AoSalvage", "AoSlvgChecklist", 0, AggregationType.Composite, false)]
  public class AoSalvage 
      : DocumentEntity
  {
    // --------- custom nullable property support (and exception)
    AoSalvageIsNull m_IsNull;
    public AoSalvageIsNull IsNull { get { return m_IsNull; }}

    private void InitialiseAttributes()
    {
      // Assessment_FK is a Guid attribute of size 0. The two strings get 255, and the byte array
      // gets 0 like the value types.
      AddAttributeInfo(Attribute.Assessment_FK, 0, typeof (System.Guid));
      AddAttributeInfo(Attribute.CommercialValue, 0, typeof (Currency));
      AddAttributeInfo(Attribute.EstimatedRepairTotal, 0, typeof (Currency));
      AddAttributeInfo(Attribute.EvaluationNotes, 255, typeof (System.String));
      AddAttributeInfo(Attribute.Notes, 255, typeof (System.String));
      AddAttributeInfo(Attribute.Repairable, 0, typeof (System.Boolean));
      AddAttributeInfo(Attribute.UserSignature, 0, typeof (System.Byte[]));
      AddAttributeInfo(Attribute.VehicleMarketValue, 0, typeof (Currency));
    }

    public AoSalvage()
    {
      InitialiseAttributes();
      // --------- custom nullable property support (and exception)
      m_IsNull = new AoSalvageIsNull(Attributes);
    }

    /// <summary>
    /// Garvidor.Enterprise.Entities.AoSalvage.Assessment_FK
    /// </summary>
    public System.Guid 
                Assessment_FK
    {
      get
      {
        // Guid is a value type, so this unboxing cast throws NullReferenceException when nothing
        // has been stored.
        return (System.Guid)Attributes[Attribute.Assessment_FK].Value;
      }
      set
      {
        Attributes[Attribute.Assessment_FK].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoSalvage.CommercialValue
    /// </summary>
    public Currency 
                CommercialValue
    {
      get
      {
        // The three Currency getters use a direct cast, so a stored value of another type throws
        // InvalidCastException.
        return (Currency)Attributes[Attribute.CommercialValue].Value;
      }
      set
      {
        Attributes[Attribute.CommercialValue].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoSalvage.EstimatedRepairTotal
    /// </summary>
    public Currency 
                EstimatedRepairTotal
    {
      get
      {
        return (Currency)Attributes[Attribute.EstimatedRepairTotal].Value;
      }
      set
      {
        Attributes[Attribute.EstimatedRepairTotal].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoSalvage.EvaluationNotes
    /// </summary>
    public System.String 
                EvaluationNotes
    {
      get
      {
        return Attributes[Attribute.EvaluationNotes].Value 
                      as System.String; 
      }
      set
      {
        Attributes[Attribute.EvaluationNotes].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoSalvage.Notes
    /// </summary>
    public System.String 
                Notes
    {
      get
      {
        return Attributes[Attribute.Notes].Value 
                      as System.String; 
      }
      set
      {
        Attributes[Attribute.Notes].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoSalvage.Repairable
    /// </summary>
    public System.Boolean 
                Repairable
    {
      get
      {
        // Unboxes the Repairable flag. A null entry throws NullReferenceException.
        return (System.Boolean)Attributes[Attribute.Repairable].Value;
      }
      set
      {
        Attributes[Attribute.Repairable].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoSalvage.UserSignature
    /// </summary>
    public System.Byte[] 
                UserSignature
    {
      get
      {
        // Uses as, so a missing entry or one that is not a byte array gives null instead of
        // throwing.
        return Attributes[Attribute.UserSignature].Value 
                      as System.Byte[]; 
      }
      set
      {
        Attributes[Attribute.UserSignature].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoSalvage.VehicleMarketValue
    /// </summary>
    public Currency 
                VehicleMarketValue
    {
      get
      {
        return (Currency)Attributes[Attribute.VehicleMarketValue].Value;
      }
      set
      {
        Attributes[Attribute.VehicleMarketValue].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoSalvage.AoSurveyor
    /// </summary>
    public AoSurveyor AoSurveyor
    {
      get
      {
        return (AoSurveyor)Associated[Association.AoSurveyor].AsObject;
      }
      set
      {
        // Replaces the single surveyor link. AoSurveyor is the only association with a typed
        // property.
        Associated[Association.AoSurveyor].AsList.Replace(value);
      }
    }

    public static class Association
    {
      public const string AoSurveyor = "AoSurveyor";
    }
    /// <summary>
    /// Assessment_FK appears here rather than in Association because the assessment identifier is
    /// kept as an attribute.
    /// </summary>
    public static class Attribute
    {
      public const string Assessment_FK = "Assessment_FK";
      public const string CommercialValue = "CommercialValue";
      public const string EstimatedRepairTotal = "EstimatedRepairTotal";
      public const string EvaluationNotes = "EvaluationNotes";
      public const string Notes = "Notes";
      public const string Repairable = "Repairable";
      public const string UserSignature = "UserSignature";
      public const string VehicleMarketValue = "VehicleMarketValue";
    }
  }
}
