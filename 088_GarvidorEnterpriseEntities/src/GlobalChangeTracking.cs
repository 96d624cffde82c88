/*
 * Records one change to an estimate that has already been sent out, as a persistable entity with
 * eight typed attributes and three associations. The constructor registers the attributes and
 * wraps them in a GlobalChangeTrackingIsNull object. Scalar properties read and write the
 * Attributes collection by name. ExternalServices and Assessment are single-object links held in
 * the base Associated collection, and IntServiceLog is exposed only as a list. Status, Operation
 * and the two timestamps describe where the record stands in processing, and UpdateClientID marks
 * the client that last changed it.
 */
using System;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// Type "GLBCHN"<br></br>
  /// A record of a change made to a repair estimate after it has been sent to a destination, for use by beActive.
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "GLBCHN")]
  [ AssociationAttribute("ExternalServices", "ExternalServices", 1, AggregationType.Composition, true)]
  [ AssociationAttribute("IntServiceLog", "IntServiceLog", 0, AggregationType.None, true)]
  [ AssociationAttribute("Assessment", "Assessment", 1, AggregationType.Composition, true)]
  public class GlobalChangeTracking : DocumentEntity
  {
    #region Property Warehouse

    /// <summary>
    /// Set once in the constructor over this instance's Attributes, so the null flags describe the
    /// same values the properties return.
    /// </summary>
    private GlobalChangeTrackingIsNull m_IsNull;

    /// <summary>
    /// Access to the Is Null versions of the attributes of the GlobalChangeTracking object.
    /// </summary>
    public GlobalChangeTrackingIsNull IsNull
    {
      get { return m_IsNull; }
    }
    #endregion

    private void InitialiseAttributes()
    {
      // Nothing in this class sets DateCreated or DateUpdated automatically. Both hold only what a
      // caller or the persistence layer assigns.
      base.AddAttributeInfo("DateCreated", 0, typeof(DateTime));
      base.AddAttributeInfo("DateUpdated", 0, typeof(DateTime));
      base.AddAttributeInfo("EntityType", 80, typeof(String));
      // EventDetails holds a comma-delimited list. To test for one cause, split on commas: for
      // example, "Audit,Statement" splits into Audit and Statement, so a check for Notebook is
      // false.
      base.AddAttributeInfo("EventDetails", 0, typeof(String));
      base.AddAttributeInfo("Operation", 1, typeof(String));
      // Status is stored as an AsyncProcStateEnum value, so the getter unboxes to that enum type
      // rather than reading a letter.
      base.AddAttributeInfo("Status", 20, typeof(AsyncProcStateEnum));
      base.AddAttributeInfo("UpdateClientID", 16, typeof(Guid));
      base.AddAttributeInfo("WAN", 20, typeof(String));
    }

    /// <summary>
    /// Constructs a default GlobalChangeTracking object.
    /// </summary>
    public GlobalChangeTracking()
    {
      InitialiseAttributes();
      // Registration must be complete before the wrapper is created from the collection, so these
      // two lines keep that order.
      m_IsNull = new GlobalChangeTrackingIsNull(this.Attributes);
    }

    /// <summary>
    /// Gets and sets the DateCreated value.  
    /// The date the record was initially created.
    /// </summary>
    public DateTime DateCreated
    {
      // Unboxing a null Value throws NullReferenceException, so an unsaved record's dates should
      // be checked through IsNull first.
      get { return ((DateTime)(base.Attributes["DateCreated"].Value)); }
      set { this.Attributes["DateCreated"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the DateUpdated value.  
    /// The date the record was last updated.
    /// </summary>
    public DateTime DateUpdated
    {
      get { return ((DateTime)(base.Attributes["DateUpdated"].Value)); }
      set { this.Attributes["DateUpdated"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the EntityType value.  
    /// The type of entity the record refers to.
    /// </summary>
    public String EntityType
    {
      get { return (base.Attributes["EntityType"].Value as String); }
      set { this.Attributes["EntityType"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the EventDetails value.  
    /// A comma delimited list of what functionality caused the event to be created. Possible values 'Audit','Notebook','Statement'.
    /// </summary>
    public String EventDetails
    {
      get { return (base.Attributes["EventDetails"].Value as String); }
      set { this.Attributes["EventDetails"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the Operation value.  
    /// The operation, for the job, that took place.  Possible values are 'U' for Update and 'I' for Insert.
    /// </summary>
    public String Operation
    {
      // Operation is read with as String, so comparisons should be against the strings "U" and
      // "I", not chars, and an unset value gives null.
      get { return (base.Attributes["Operation"].Value as String); }
      set { this.Attributes["Operation"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the Status value.  
    /// The status of this record,these are Unprocessed = 'U', Processed = 'P', Deleted = 'D',Err = 'E' and Ignored = 'I'
    /// </summary>
    public AsyncProcStateEnum Status
    {
      // The cast requires the stored object to be a boxed AsyncProcStateEnum. A null Value throws
      // NullReferenceException, and another boxed type throws InvalidCastException.
      get { return ((AsyncProcStateEnum)(base.Attributes["Status"].Value)); }
      set { this.Attributes["Status"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the UpdateClientID value.  
    /// The UpdateClientID of the client who last changed the change tracking record.
    /// </summary>
    public Guid UpdateClientID
    {
      // Guid is a value type, so an unset UpdateClientID cannot be found by comparing with null.
      // It has to be detected through IsNull before reading.
      get { return ((Guid)(base.Attributes["UpdateClientID"].Value)); }
      set { this.Attributes["UpdateClientID"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the WAN value.  
    /// The WAN of the job that the changes belong to.
    /// </summary>
    public String WAN
    {
      get { return (base.Attributes["WAN"].Value as String); }
      set { this.Attributes["WAN"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the ExternalServices entity..
    /// </summary>
    public ExternalServices ExternalServices
    {
      // The getter reads the link through AsObject and casts it. A null link passes through the
      // cast as null, but an object of another type throws InvalidCastException.
      get { return (ExternalServices)(base.Associated["ExternalServices"].AsObject); }
      // The setter writes through the list view of the same Associated entry using Replace, while
      // the getter reads it back through AsObject.
      set { base.Associated["ExternalServices"].AsList.Replace(value); }
    }

    /// <summary>
    /// Gets the IntServiceLog entities related to the current entity.
    /// </summary>
    public EntityList<IntServiceLog> IntServiceLog
    {
      // Only a getter is exposed, so there is no way to assign a new list of logs through this
      // class. The cast requires AsList to be an EntityList<IntServiceLog>.
      get { return (EntityList<IntServiceLog>)(base.Associated["IntServiceLog"].AsList); }
    }

    /// <summary>
    /// Gets and sets the Assessment entity..
    /// </summary>
    public Assessment Assessment
    {
      get { return (Assessment)(base.Associated["Assessment"].AsObject); }
      // Assessment follows the same pattern as ExternalServices: reads go through AsObject and
      // writes go through Replace on the entry's list view.
      set { base.Associated["Assessment"].AsList.Replace(value); }
    }

    #region Constants

    /// <summary>
    /// Constants for the Associations associated with the GlobalChangeTracking Entity class.
    /// </summary>
    public static class Association
    {
      /// <summary>
      /// Association "ExternalServices"
      /// </summary>
      public const string ExternalServices = "ExternalServices";
      /// <summary>
      /// Association "IntServiceLog"
      /// </summary>
      public const string IntServiceLog = "IntServiceLog";
      /// <summary>
      /// Association "Assessment"
      /// </summary>
      public const string Assessment = "Assessment";
    }

    /// <summary>
    /// Constants for the Attributes associated with the GlobalChangeTracking Entity
    /// class.
    /// </summary>
    public static class Attribute
    {
      /// <summary>
      /// Attribute "DateCreated"
      /// </summary>
      public const string DateCreated = "DateCreated";
      /// <summary>
      /// Attribute "DateUpdated"
      /// </summary>
      public const string DateUpdated = "DateUpdated";
      /// <summary>
      /// Attribute "EntityType"
      /// </summary>
      public const string EntityType = "EntityType";
      /// <summary>
      /// Attribute "EventDetails"
      /// </summary>
      public const string EventDetails = "EventDetails";
      /// <summary>
      /// Attribute "Operation"
      /// </summary>
      public const string Operation = "Operation";
      /// <summary>
      /// Attribute "Status"
      /// </summary>
      public const string Status = "Status";
      /// <summary>
      /// Attribute "UpdateClientID"
      /// </summary>
      public const string UpdateClientID = "UpdateClientID";
      /// <summary>
      /// Attribute "WAN"
      /// </summary>
      public const string WAN = "WAN";
    }
    #endregion

  }
}
