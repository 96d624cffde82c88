/*
 * Defines a persisted part entity whose six values live in the attribute collection inherited from
 * DocumentEntity rather than in fields. The constructor first registers each attribute's key and
 * type, then builds an IsNull view over that same collection. Each property reads or writes its
 * value by string key and casts it on read, so the keys in the registration, the properties and
 * the Attribute constants must stay identical.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// Provides a base class to the VCValidPart and VCInvalidPart classes.
  /// Uncommon attributes as well as associations have to be defined at the 
  /// direct VC parts, for example PaintChangeAmount.
  /// </summary>
  [Serializable()]
  [PersistenceInfo("OBID", "VCPART")]
  [Association("VCPart", "VCCalculation", 1, AggregationType.None, false)]
  [HasSubClass(typeof(VCInvalidPart))]
  [HasSubClass(typeof(VCValidPart))]
  public class VCPart : Garvidor.Common.BaseEntities.DocumentEntity
  {
    private VCPartIsNull m_IsNull;

    public VCPartIsNull IsNull { get { return m_IsNull; } }

    /// <summary>
    /// Registers each key with its type; a property whose key is not registered here has no entry
    /// to read or write.
    /// </summary>
    private void InitialiseAttributes()
    {
      AddAttributeInfo("GuideNumber", 0, typeof(int));
      AddAttributeInfo("ReferenceSequence", 0, typeof(int));
      AddAttributeInfo("RegNum", 0, typeof(int));
      AddAttributeInfo("RegOrder", 0, typeof(int));
      AddAttributeInfo("RepairMethod", 0, typeof(RepairMethodEnum));
      AddAttributeInfo("VCStatus", 0, typeof(VCStatusEnum));
    }

    public VCPart()
    {
      // Must run before the IsNull view is built, so that view sees a fully populated collection.
      InitialiseAttributes();
      m_IsNull = new VCPartIsNull(Attributes);
    }

    public int GuideNumber
    {
      // Unboxing to int fails if the stored value is null or of another type.
      get { return (int)Attributes["GuideNumber"].Value; }
      set { Attributes["GuideNumber"].Value = value; }
    }

    public int ReferenceSequence
    {
      get { return (int)Attributes["ReferenceSequence"].Value; }
      set { Attributes["ReferenceSequence"].Value = value; }
    }

    public int RegNum
    {
      get { return (int)Attributes["RegNum"].Value; }
      set { Attributes["RegNum"].Value = value; }
    }

    public int RegOrder
    {
      get { return (int)Attributes["RegOrder"].Value; }
      set { Attributes["RegOrder"].Value = value; }
    }

    public RepairMethodEnum RepairMethod
    {
      get { return (RepairMethodEnum)Attributes["RepairMethod"].Value; }
      set { Attributes["RepairMethod"].Value = value; }
    }

    public VCStatusEnum VCStatus
    {
      get { return (VCStatusEnum)Attributes["VCStatus"].Value; }
      set { Attributes["VCStatus"].Value = value; }
    }

    /// <summary>
    /// Hides the base class's Attribute constants so callers can name keys without string literals.
    /// </summary>
    new public static class Attribute
    {
      public const string GuideNumber = "GuideNumber";
      public const string ReferenceSequence = "ReferenceSequence";
      public const string RegNum = "RegNum";
      public const string RegOrder = "RegOrder";
      public const string RepairMethod = "RepairMethod";
      public const string VCStatus = "VCStatus";
    }
  }
}
