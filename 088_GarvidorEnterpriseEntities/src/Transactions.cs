/*
 * Holds a persisted transaction record whose values live in the base class's keyed attribute and
 * association collections rather than in fields. The constructor registers three attributes first,
 * then builds the IsNull helper over that same collection. Properties read and write entries by
 * the constant keys declared at the end.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
  [Serializable]
  [PersistenceInfo("OBID", "TRANOS", "WorkFlowPackage")]
  [Association(Transactions.Association.EventType, "EventType", 1, AggregationType.Composite, true)]
  [Association(Transactions.Association.AeeBusRole, "AeeBusRole", 1, AggregationType.Composite, true)]

  public class Transactions : DocumentEntity
  {
    private TransactionsIsNull m_IsNull;
    public TransactionsIsNull IsNull { get { return m_IsNull; } }

    private void InitialiseAttributes()
    {

      AddAttributeInfo(Attribute.Assessment_FK, 0, typeof(Guid));
      AddAttributeInfo(Attribute.RequestedBy, 25, typeof(string));
      AddAttributeInfo(Attribute.RequestedDate, 0, typeof(DateTime));
    }

    public Transactions() 
    {
      InitialiseAttributes();
      // Created after InitialiseAttributes so the helper is built over a collection that already
      // holds the three entries.
      m_IsNull = new TransactionsIsNull(this.Attributes);
    }

    #region Attributes
    public Guid Assessment_FK
    {
      // Unboxing cast: a null Value here throws, unlike RequestedBy, whose "as string" yields
      // null.
      get { return (Guid)Attributes[Attribute.Assessment_FK].Value; }
      set { Attributes[Attribute.Assessment_FK].Value = value; }
    }


    public string RequestedBy
    {
      get { return Attributes[Attribute.RequestedBy].Value as string; }
      set { Attributes[Attribute.RequestedBy].Value = value; }
    }


    public DateTime RequestedDate
    {
      get { return (DateTime)Attributes[Attribute.RequestedDate].Value; }
      set { Attributes[Attribute.RequestedDate].Value = value; }
    }

    #endregion

    #region Associations


    public EventType EventType
    {
      get
      {
        return (EventType)Associated[Association.EventType].AsObject;
      }
      set
      {
        // Writes go through the association list's Replace, while reads take AsObject from the
        // same entry.
        Associated[Association.EventType].AsList.Replace(value);
      }
    }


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

    #endregion

    #region XPath

    /// <summary>
    /// These keys must match the Association attributes on the class and the lookups above, or the
    /// Associated lookups fail.
    /// </summary>
    public static class Association
    {
      public const string EventType = "EventType";
      public const string AeeBusRole = "AeeBusRole";
  }

    public static class Attribute
    {
      public const string Assessment_FK = "Assessment_FK";
      public const string RequestedBy = "RequestedBy";
      public const string RequestedDate = "RequestedDate";
  }
    #endregion
  }
}
