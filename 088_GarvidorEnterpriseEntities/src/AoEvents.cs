/*
 * Records one event on an assessment: a RequestedBy string and a RequestedDate, linked to one
 * AoAssessment, one EventType and one AeeBusRole. The two values are kept in the inherited
 * Attributes collection and the three links in Associated, all indexed by the nested constants.
 * The constructor registers the attributes before the IsNull helper wraps them.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// All three associations are declared with 1 and true, and each has a typed property.
  /// PersistenceInfo stores this entity as AOEVTS under AlneTia.
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "AOEVTS", "AlneTia")]
  [Association("AoAssessment", "AoAssessment", 1, AggregationType.Composite, true)]
  [Association("EventType", "EventType", 1, AggregationType.Composite, true)]
  [Association("AeeBusRole", "AeeBusRole", 1, AggregationType.Composite, true)]
  public class AoEvents 
      : DocumentEntity
  {
    // --------- custom nullable property support (and exception)
    AoEventsIsNull m_IsNull;
    public AoEventsIsNull IsNull { get { return m_IsNull; }}

    private void InitialiseAttributes()
    {
      // RequestedBy is a string of size 255 kept apart from the AeeBusRole link, so the text and
      // the link are set independently.
      AddAttributeInfo(Attribute.RequestedBy, 255, typeof (System.String));
      AddAttributeInfo(Attribute.RequestedDate, 0, typeof (System.DateTime));
    }

    public AoEvents()
    {
      InitialiseAttributes();
      // --------- custom nullable property support (and exception)
      m_IsNull = new AoEventsIsNull(Attributes);
    }

    /// <summary>
    /// Garvidor.Enterprise.Entities.AoEvents.RequestedBy
    /// </summary>
    public System.String 
                RequestedBy
    {
      get
      {
        // Returns null instead of throwing if the entry holds no string.
        return Attributes[Attribute.RequestedBy].Value 
                      as System.String; 
      }
      set
      {
        Attributes[Attribute.RequestedBy].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoEvents.RequestedDate
    /// </summary>
    public System.DateTime 
                RequestedDate
    {
      get
      {
        // A null entry makes this DateTime unboxing cast throw NullReferenceException.
        return (System.DateTime)Attributes[Attribute.RequestedDate].Value;
      }
      set
      {
        Attributes[Attribute.RequestedDate].Value = value;
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoEvents.AoAssessment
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
    /// Garvidor.Enterprise.Entities.AoEvents.EventType
    /// </summary>
    public EventType EventType
    {
      get
      {
        // The property, its type and its association key are all named EventType. The cast refers
        // to the type and the index refers to the constant.
        return (EventType)Associated[Association.EventType].AsObject;
      }
      set
      {
        Associated[Association.EventType].AsList.Replace(value);
      }
    }
    /// <summary>
    /// Garvidor.Enterprise.Entities.AoEvents.AeeBusRole
    /// </summary>
    public AeeBusRole AeeBusRole
    {
      get
      {
        return (AeeBusRole)Associated[Association.AeeBusRole].AsObject;
      }
      set
      {
        Associated[Association.AeeBusRole].AsList.Replace(value);
      }
    }

    /// <summary>
    /// Each constant must equal the first argument of the matching Association attribute on the
    /// class.
    /// </summary>
    public static class Association
    {
      public const string AoAssessment = "AoAssessment";
      public const string EventType = "EventType";
      public const string AeeBusRole = "AeeBusRole";
    }
    public static class Attribute
    {
      public const string RequestedBy = "RequestedBy";
      public const string RequestedDate = "RequestedDate";
    }
  }
}
