/*
 * Carries the identifiers sent with a history check request, all as strings: assessment and claim
 * references, engine number, originator, registration and VIN. Unlike the other records here, it
 * carries only [Serializable], with no PersistenceInfoAttribute type code. The constructor
 * registers the six attributes and wraps them in a HistoryCheckRequestIsNull object. Each property
 * reads or writes its keyed entry with as String, so unset fields read back as null rather than
 * throwing.
 */
using System;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// Data Contract for the request of History Check vehicle information.
  /// </summary>
  [Serializable]
  public class HistoryCheckRequest : DocumentEntity
  {
    #region Property Warehouse

    /// <summary>
    /// Assigned once in the constructor, it reports null flags for the six request fields.
    /// </summary>
    private HistoryCheckRequestIsNull m_IsNull;

    /// <summary>
    /// Access to the Is Null versions of the attributes of the HistoryCheckRequest object.
    /// </summary>
    public HistoryCheckRequestIsNull IsNull
    {
      get { return m_IsNull; }
    }
    #endregion

    private void InitialiseAttributes()
    {
      // These keys match the ones in HistoryCheckData, so a field can be copied between the two by
      // the same name. EngineNumber is the only one whose second argument differs (50 here, 35
      // there).
      base.AddAttributeInfo("AssessmentNumber", 8, typeof(String));
      base.AddAttributeInfo("ClaimReferenceNumber", 50, typeof(String));
      base.AddAttributeInfo("EngineNumber", 50, typeof(String));
      base.AddAttributeInfo("Originator", 8, typeof(String));
      base.AddAttributeInfo("Registration", 30, typeof(String));
      base.AddAttributeInfo("VIN", 17, typeof(String));
    }

    /// <summary>
    /// Constructs a default HistoryCheckRequest object.
    /// </summary>
    public HistoryCheckRequest()
    {
      InitialiseAttributes();
      // The wrapper is created after registration, so it receives all six entries.
      m_IsNull = new HistoryCheckRequestIsNull(this.Attributes);
    }

    /// <summary>
    /// Gets and sets the AssessmentNumber value.  
    /// </summary>
    public String AssessmentNumber
    {
      // Nothing in this class requires any particular identifier to be set. Every field may be
      // null when the request is built.
      get { return (base.Attributes["AssessmentNumber"].Value as String); }
      set { this.Attributes["AssessmentNumber"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the ClaimReferenceNumber value.  
    /// </summary>
    public String ClaimReferenceNumber
    {
      get { return (base.Attributes["ClaimReferenceNumber"].Value as String); }
      set { this.Attributes["ClaimReferenceNumber"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the EngineNumber value.  
    /// </summary>
    public String EngineNumber
    {
      // The setter stores any string, including one longer than HistoryCheckData's EngineNumber
      // setting, because there is no length check here.
      get { return (base.Attributes["EngineNumber"].Value as String); }
      set { this.Attributes["EngineNumber"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the Originator value.  
    /// </summary>
    public String Originator
    {
      get { return (base.Attributes["Originator"].Value as String); }
      set { this.Attributes["Originator"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the Registration value.  
    /// </summary>
    public String Registration
    {
      get { return (base.Attributes["Registration"].Value as String); }
      // Registration is stored exactly as passed, with no trimming or case change.
      set { this.Attributes["Registration"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the VIN value.  
    /// </summary>
    public String VIN
    {
      get { return (base.Attributes["VIN"].Value as String); }
      // VIN is stored as given, with no length or format check.
      set { this.Attributes["VIN"].Value = value; }
    }

    #region Constants

    /// <summary>
    /// Constants for the Attributes associated with the HistoryCheckRequest Entity
    /// class.
    /// </summary>
    public static class Attribute
    {
      /// <summary>
      /// Attribute "AssessmentNumber"
      /// </summary>
      public const string AssessmentNumber = "AssessmentNumber";
      /// <summary>
      /// Attribute "ClaimReferenceNumber"
      /// </summary>
      public const string ClaimReferenceNumber = "ClaimReferenceNumber";
      /// <summary>
      /// Attribute "EngineNumber"
      /// </summary>
      public const string EngineNumber = "EngineNumber";
      /// <summary>
      /// Attribute "Originator"
      /// </summary>
      public const string Originator = "Originator";
      /// <summary>
      /// Attribute "Registration"
      /// </summary>
      public const string Registration = "Registration";
      /// <summary>
      /// Attribute "VIN"
      /// </summary>
      public const string VIN = "VIN";
    }
    #endregion

  }
}
