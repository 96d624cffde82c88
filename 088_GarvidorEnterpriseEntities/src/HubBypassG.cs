/*
 * Holds one generic entry of text data as a persistable entity, keyed by assessment number and
 * originator and stamped with an entry date and an EntryType. The constructor registers the five
 * attributes and wraps the collection in a HubBypassGIsNull object, and the properties are direct
 * keyed reads and writes. Data is a single string stored alongside a HubBypassGTypeEnum. The class
 * itself neither parses Data nor links its content to EntryType.
 */
using System;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// Type "HUBBPG"<br></br>
  /// A generic data record.  Used where a specific structured data record does not already exist.
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "HUBBPG", "LEGACY_NET")]
  public class HubBypassG : DocumentEntity
  {
    #region Property Warehouse

    /// <summary>
    /// Assigned in the constructor over this record's collection, it provides the null flags for
    /// EntryDate and EntryType, which are unboxed on read.
    /// </summary>
    private HubBypassGIsNull m_IsNull;

    /// <summary>
    /// Access to the Is Null versions of the attributes of the HubBypassG object.
    /// </summary>
    public HubBypassGIsNull IsNull
    {
      get { return m_IsNull; }
    }
    #endregion

    private void InitialiseAttributes()
    {
      base.AddAttributeInfo("AssessmentNumber", 8, typeof(String));
      // Data is registered with 0 as the second argument, as EventDetails is in
      // GlobalChangeTracking, unlike the other strings in this record.
      base.AddAttributeInfo("Data", 0, typeof(String));
      base.AddAttributeInfo("EntryDate", 0, typeof(DateTime));
      base.AddAttributeInfo("EntryType", 0, typeof(HubBypassGTypeEnum));
      base.AddAttributeInfo("Originator", 8, typeof(String));
    }

    /// <summary>
    /// Constructs a default HubBypassG object.
    /// </summary>
    public HubBypassG()
    {
      InitialiseAttributes();
      // Registration comes first, so the wrapper sees all five entries.
      m_IsNull = new HubBypassGIsNull(this.Attributes);
    }

    /// <summary>
    /// Gets and sets the AssessmentNumber value.  
    /// 
    /// </summary>
    public String AssessmentNumber
    {
      get { return (base.Attributes["AssessmentNumber"].Value as String); }
      set { this.Attributes["AssessmentNumber"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the Data value.  
    /// 
    /// </summary>
    public String Data
    {
      // An unset Data reads back as null through as String, with no exception.
      get { return (base.Attributes["Data"].Value as String); }
      set { this.Attributes["Data"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the EntryDate value.  
    /// 
    /// </summary>
    public DateTime EntryDate
    {
      // A null EntryDate makes the unboxing cast throw NullReferenceException, so test it through
      // IsNull first.
      get { return ((DateTime)(base.Attributes["EntryDate"].Value)); }
      set { this.Attributes["EntryDate"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the EntryType value.  
    /// 
    /// </summary>
    public HubBypassGTypeEnum EntryType
    {
      // The getter casts to HubBypassGTypeEnum with no check that the stored value is a defined
      // member of the enum.
      get { return ((HubBypassGTypeEnum)(base.Attributes["EntryType"].Value)); }
      set { this.Attributes["EntryType"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the Originator value.  
    /// 
    /// </summary>
    public String Originator
    {
      get { return (base.Attributes["Originator"].Value as String); }
      // The setter stores any string as given, with no format or length check.
      set { this.Attributes["Originator"].Value = value; }
    }


    #region Constants

    /// <summary>
    /// Constants for the Attributes associated with the HubBypassG Entity
    /// class.
    /// </summary>
    public static class Attribute
    {
      /// <summary>
      /// Attribute "AssessmentNumber"
      /// </summary>
      public const string AssessmentNumber = "AssessmentNumber";
      /// <summary>
      /// Attribute "Data"
      /// </summary>
      public const string Data = "Data";
      /// <summary>
      /// Attribute "EntryDate"
      /// </summary>
      public const string EntryDate = "EntryDate";
      /// <summary>
      /// Attribute "EntryType"
      /// </summary>
      public const string EntryType = "EntryType";
      /// <summary>
      /// Attribute "Originator"
      /// </summary>
      public const string Originator = "Originator";
    }
    #endregion

  }
}
