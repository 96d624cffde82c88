/*
 * Holds one history record as named attributes in the Attributes collection inherited from
 * DocumentEntity, and is marked Serializable and with PersistenceInfo. The constructor registers
 * each attribute with its CLR type. It then passes the same collection to a
 * SplitCalculationHistoryIsNull object, which IsNull exposes. Every public property reads and
 * writes its attribute by looking it up with a key from the nested Attribute class, so no property
 * keeps a field of its own.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
  [Serializable()]
  [PersistenceInfo("OBID","SCLCHS")]
  public class SplitCalculationHistory : DocumentEntity
  {
    /// <summary>
    /// Created once in the constructor and never replaced, so IsNull returns the same instance for
    /// the life of the entity.
    /// </summary>
    private SplitCalculationHistoryIsNull m_IsNull;
    public SplitCalculationHistoryIsNull IsNull
    {
      get
      {
        return m_IsNull;
      }
    }

    /// <summary>
    /// Registers ten attributes, each keyed by its Attribute constant and given the type its
    /// property casts to. The string attributes pass a number as the second argument, and the
    /// others pass AttributeFlags.Empty cast to int.
    /// </summary>
    private void InitialiseAttributes()
    {
      AddAttributeInfo(SplitCalculationHistory.Attribute.AssessmentNumber , 8 , typeof(System.String));
      AddAttributeInfo(SplitCalculationHistory.Attribute.CalcSplitCode , 5 , typeof(System.String));
      AddAttributeInfo(SplitCalculationHistory.Attribute.DateOfCalculation , (int) AttributeFlags.Empty , typeof(System.DateTime));
      AddAttributeInfo(SplitCalculationHistory.Attribute.DocumentId , (int) AttributeFlags.Empty , typeof(System.Guid));
      AddAttributeInfo(SplitCalculationHistory.Attribute.InputData , (int) AttributeFlags.Empty , typeof(System.Byte[]));
      AddAttributeInfo(SplitCalculationHistory.Attribute.Originator , 8 , typeof(System.String));
      AddAttributeInfo(SplitCalculationHistory.Attribute.Output90Data , (int) AttributeFlags.Empty , typeof(System.Byte[]));
      AddAttributeInfo(SplitCalculationHistory.Attribute.Sequence , (int) AttributeFlags.Empty , typeof(System.Int32));
      AddAttributeInfo(SplitCalculationHistory.Attribute.SessionId , (int) AttributeFlags.Empty , typeof(System.Guid));
      AddAttributeInfo(SplitCalculationHistory.Attribute.SnapshotId , (int) AttributeFlags.Empty , typeof(System.Guid));
    }

    /// <summary>
    /// Attributes are registered before IsNull is built, so the IsNull object receives the
    /// collection after it has been filled.
    /// </summary>
    public SplitCalculationHistory()
    {
      InitialiseAttributes();
      m_IsNull = new SplitCalculationHistoryIsNull(Attributes);
    }

		#region Public Properties

    public String AssessmentNumber
    {
      get
      {
        // The as cast returns null, without throwing, when the stored value is null or is not a
        // string. Originator and CalcSplitCode read their values the same way.
        return ( Attributes[SplitCalculationHistory.Attribute.AssessmentNumber].Value as string);
      }

      set
      {
        Attributes[SplitCalculationHistory.Attribute.AssessmentNumber].Value = value;
      }
    }

    public String CalcSplitCode
    {
      get
      {
        return ( Attributes[SplitCalculationHistory.Attribute.CalcSplitCode].Value as string);
      }

      set
      {
        Attributes[SplitCalculationHistory.Attribute.CalcSplitCode].Value = value;
      }
    }

    public System.DateTime DateOfCalculation
    {
      get
      {
        // This unboxing cast throws NullReferenceException if no value has been set and the stored
        // value is null, and InvalidCastException if the value is not a boxed DateTime. This
        // differs from the string and byte-array getters.
        return (System.DateTime) Attributes[SplitCalculationHistory.Attribute.DateOfCalculation].Value;
      }

      set
      {
        Attributes[SplitCalculationHistory.Attribute.DateOfCalculation].Value = value;
      }
    }

    public System.Guid DocumentId
    {
      get
      {
        return (System.Guid) Attributes[SplitCalculationHistory.Attribute.DocumentId].Value;
      }

      set
      {
        Attributes[SplitCalculationHistory.Attribute.DocumentId].Value = value;
      }
    }

    public Byte[] InputData
    {
      get
      {
        // Both byte-array getters return the stored array reference as it is, so changes made
        // through it affect the attribute value.
        return ( Attributes[SplitCalculationHistory.Attribute.InputData].Value as Byte[]);
      }

      set
      {
        Attributes[SplitCalculationHistory.Attribute.InputData].Value = value;
      }
    }

    public String Originator
    {
      get
      {
        return ( Attributes[SplitCalculationHistory.Attribute.Originator].Value as string);
      }

      set
      {
        Attributes[SplitCalculationHistory.Attribute.Originator].Value = value;
      }
    }

    public Byte[] Output90Data
    {
      get
      {
        return ( Attributes[SplitCalculationHistory.Attribute.Output90Data].Value as Byte[]);
      }

      set
      {
        Attributes[SplitCalculationHistory.Attribute.Output90Data].Value = value;
      }
    }

    public System.Int32 Sequence
    {
      get
      {
        // Like the Guid getters, this getter throws rather than returning a default when the
        // stored value is null or of another type.
        return (System.Int32) Attributes[SplitCalculationHistory.Attribute.Sequence].Value;
      }

      set
      {
        Attributes[SplitCalculationHistory.Attribute.Sequence].Value = value;
      }
    }

    public System.Guid SessionId
    {
      get
      {
        return (System.Guid) Attributes[SplitCalculationHistory.Attribute.SessionId].Value;
      }

      set
      {
        Attributes[SplitCalculationHistory.Attribute.SessionId].Value = value;
      }
    }

    public System.Guid SnapshotId
    {
      get
      {
        return (System.Guid) Attributes[SplitCalculationHistory.Attribute.SnapshotId].Value;
      }

      set
      {
        Attributes[SplitCalculationHistory.Attribute.SnapshotId].Value = value;
      }
    }

		#endregion

    /// <summary>
    /// These constants are the only keys used, both when registering attributes and in the property
    /// accessors. Each one equals its property's name, so a renamed key stays consistent in both
    /// places.
    /// </summary>
    public static class Attribute
    {
      public const string AssessmentNumber = "AssessmentNumber";
      public const string CalcSplitCode = "CalcSplitCode";
      public const string DateOfCalculation = "DateOfCalculation";
      public const string DocumentId = "DocumentId";
      public const string InputData = "InputData";
      public const string Originator = "Originator";
      public const string Output90Data = "Output90Data";
      public const string Sequence = "Sequence";
      public const string SessionId = "SessionId";
      public const string SnapshotId = "SnapshotId";
    }
  }
}
