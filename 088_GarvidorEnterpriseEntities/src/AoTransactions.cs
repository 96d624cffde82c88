/*
 * A persisted document entity holding a requester string, a request date and three associated
 * objects, all read and written through the inherited Attributes and Associated collections. The
 * constructor registers the attributes first and only then builds the IsNull helper over that
 * collection.
 */
namespace Garvidor.Enterprise.Entities
{
  using System;
  using Garvidor.Common.BaseEntities;

  [Serializable]
  [PersistenceInfo("OBID", "AOTRAN", "AlneTia")]
  [Association("AoAssessment", "AoAssessment", 1, AggregationType.Composition, true)]
  [Association("EventType", "EventType", 1, AggregationType.Composition, true)]
  [Association("AeeBusRole", "AeeBusRole", 1, AggregationType.Composition, true)]
  public class AoTransactions : DocumentEntity 
  {
    #region Attributes
    /// <summary>
    /// These names are the keys used both to register attributes and to look them up, so a renamed
    /// constant changes both sides together.
    /// </summary>
    public static class Attribute
    {
      public const string RequestedBy = "RequestedBy";
      public const string RequestedDate = "RequestedDate";
    }

    private AoTransactionsIsNull m_IsNull;
    public AoTransactionsIsNull IsNull
    {
      get { return m_IsNull; }
    }

    private void InitialiseAttributes()
    {
      AddAttributeInfo(Attribute.RequestedBy, 255, typeof(string));
      AddAttributeInfo(Attribute.RequestedDate, 0, typeof(DateTime));
    }

    public AoTransactions():base()
    {
      InitialiseAttributes();
      // Built after InitialiseAttributes so the helper receives a collection that already holds
      // both attributes.
      m_IsNull = new AoTransactionsIsNull(Attributes);
    }

    public string RequestedBy
    {
      // The as cast yields null when the stored value is null or not a string.
      get { return this.Attributes[Attribute.RequestedBy].Value as string; }
      set {this.Attributes[Attribute.RequestedBy].Value = value;}
    }

    public DateTime RequestedDate
    {
      // Unboxing a null value throws, so check IsNull before reading an unset date.
      get { return (DateTime) this.Attributes[Attribute.RequestedDate].Value; }
      set {this.Attributes[Attribute.RequestedDate].Value = value;}
    }
    #endregion

    #region Associations

    public static class Association
    {
      public const string AoAssessment = "AoAssessment";
      public const string EventType = "EventType";
      public const string AeeBusRole = "AeeBusRole";
    }

    public AoAssessment AoAssessment
    {
      get { return (AoAssessment) this.Associated[Association.AoAssessment].AsObject; }
      // The setter replaces the associated list's contents while the getter reads AsObject.
      set { this.Associated[Association.AoAssessment].AsList.Replace(value); }
    }

    public EventType EventType
    {
      get { return (EventType) this.Associated[Association.EventType].AsObject; }
      set { this.Associated[Association.EventType].AsList.Replace(value); }
    }

    public AeeBusRole AeeBusRole
    {
      get { return (AeeBusRole) this.Associated[Association.AeeBusRole].AsObject; }
      set { this.Associated[Association.AeeBusRole].AsList.Replace(value); }
    }
    #endregion
  }
}
