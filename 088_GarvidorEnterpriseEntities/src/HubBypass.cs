/*
 * Holds one hub bypass entry as a persistable entity of eleven typed attributes: an assessment
 * number and originator, a company Guid, an entry date, short code strings and a set of Tmis
 * values. The constructor registers them and wraps the collection in a HubBypassIsNull object. The
 * properties read and write the keyed entries with no conversion or checks. CompanyId, EntryDate,
 * TmisBillingGroup and TmisReference are value types that are unboxed on read, so their unset
 * state has to be found through IsNull.
 */
using System;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// Type "HBYPSS"<br></br>
  /// Hub Bypass mechanism, Direct Access ONLY.
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "HBYPSS", "LEGACY_NET")]
  public class HubBypass : DocumentEntity
  {
    #region Property Warehouse

    /// <summary>
    /// Built in the constructor over the same Attributes collection, it is the only way here to
    /// tell whether the value-typed fields are set.
    /// </summary>
    private HubBypassIsNull m_IsNull;

    /// <summary>
    /// Access to the Is Null versions of the attributes of the HubBypass object.
    /// </summary>
    public HubBypassIsNull IsNull
    {
      get { return m_IsNull; }
    }
    #endregion

    private void InitialiseAttributes()
    {
      // AssessmentNumber and Originator are registered with 8, the same as in HistoryCheckData,
      // HistoryCheckRequest and HubBypassG, so those keys line up across the records.
      base.AddAttributeInfo("AssessmentNumber", 8, typeof(String));
      base.AddAttributeInfo("CompanyId", 0, typeof(Guid));
      base.AddAttributeInfo("DoorCode", 2, typeof(String));
      base.AddAttributeInfo("EntryDate", 0, typeof(DateTime));
      base.AddAttributeInfo("ModelSheet", 4, typeof(String));
      base.AddAttributeInfo("Originator", 8, typeof(String));
      // TmisBillingGroup and TmisReference are Int32 while the other Tmis fields are strings. The
      // getters cast to match, so a stored value of another boxed type throws InvalidCastException
      // on read.
      base.AddAttributeInfo("TmisBillingGroup", 0, typeof(Int32));
      base.AddAttributeInfo("TmisDerivativeCode", 30, typeof(String));
      base.AddAttributeInfo("TmisReference", 0, typeof(Int32));
      base.AddAttributeInfo("TmisSerialNumber", 20, typeof(String));
      base.AddAttributeInfo("TmisSubscriberTerminalId", 8, typeof(String));
    }

    /// <summary>
    /// Constructs a default HubBypass object.
    /// </summary>
    public HubBypass()
    {
      InitialiseAttributes();
      // The attributes must already be registered when the collection reaches the wrapper, which
      // is why this call follows InitialiseAttributes.
      m_IsNull = new HubBypassIsNull(this.Attributes);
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
    /// Gets and sets the CompanyId value.  
    /// 
    /// </summary>
    public Guid CompanyId
    {
      // Guid is a value type, so an unset CompanyId cannot be compared with null. A null Value
      // makes this unboxing cast throw NullReferenceException.
      get { return ((Guid)(base.Attributes["CompanyId"].Value)); }
      set { this.Attributes["CompanyId"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the DoorCode value.  
    /// 
    /// </summary>
    public String DoorCode
    {
      // DoorCode and ModelSheet are stored as given, with no padding, trimming or format check.
      get { return (base.Attributes["DoorCode"].Value as String); }
      set { this.Attributes["DoorCode"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the EntryDate value.  
    /// 
    /// </summary>
    public DateTime EntryDate
    {
      // Unboxing a null EntryDate throws NullReferenceException, so check IsNull before reading a
      // new record.
      get { return ((DateTime)(base.Attributes["EntryDate"].Value)); }
      set { this.Attributes["EntryDate"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the ModelSheet value.  
    /// 
    /// </summary>
    public String ModelSheet
    {
      get { return (base.Attributes["ModelSheet"].Value as String); }
      set { this.Attributes["ModelSheet"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the Originator value.  
    /// 
    /// </summary>
    public String Originator
    {
      get { return (base.Attributes["Originator"].Value as String); }
      set { this.Attributes["Originator"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the TmisBillingGroup value.  
    /// 
    /// </summary>
    public Int32 TmisBillingGroup
    {
      // The getter unboxes to Int32 and throws NullReferenceException when no billing group was
      // stored.
      get { return ((Int32)(base.Attributes["TmisBillingGroup"].Value)); }
      set { this.Attributes["TmisBillingGroup"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the TmisDerivativeCode value.  
    /// 
    /// </summary>
    public String TmisDerivativeCode
    {
      get { return (base.Attributes["TmisDerivativeCode"].Value as String); }
      set { this.Attributes["TmisDerivativeCode"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the TmisReference value.  
    /// 
    /// </summary>
    public Int32 TmisReference
    {
      // TmisReference follows the same pattern and needs the same IsNull check before it is read.
      get { return ((Int32)(base.Attributes["TmisReference"].Value)); }
      set { this.Attributes["TmisReference"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the TmisSerialNumber value.  
    /// 
    /// </summary>
    public String TmisSerialNumber
    {
      get { return (base.Attributes["TmisSerialNumber"].Value as String); }
      set { this.Attributes["TmisSerialNumber"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the TmisSubscriberTerminalId value.  
    /// 
    /// </summary>
    public String TmisSubscriberTerminalId
    {
      get { return (base.Attributes["TmisSubscriberTerminalId"].Value as String); }
      // The setter accepts any string, with no length check of its own.
      set { this.Attributes["TmisSubscriberTerminalId"].Value = value; }
    }

    #region Constants

    /// <summary>
    /// Constants for the Attributes associated with the HubBypass Entity
    /// class.
    /// </summary>
    public static class Attribute
    {
      /// <summary>
      /// Attribute "AssessmentNumber"
      /// </summary>
      public const string AssessmentNumber = "AssessmentNumber";
      /// <summary>
      /// Attribute "CompanyId"
      /// </summary>
      public const string CompanyId = "CompanyId";
      /// <summary>
      /// Attribute "DoorCode"
      /// </summary>
      public const string DoorCode = "DoorCode";
      /// <summary>
      /// Attribute "EntryDate"
      /// </summary>
      public const string EntryDate = "EntryDate";
      /// <summary>
      /// Attribute "ModelSheet"
      /// </summary>
      public const string ModelSheet = "ModelSheet";
      /// <summary>
      /// Attribute "Originator"
      /// </summary>
      public const string Originator = "Originator";
      /// <summary>
      /// Attribute "TmisBillingGroup"
      /// </summary>
      public const string TmisBillingGroup = "TmisBillingGroup";
      /// <summary>
      /// Attribute "TmisDerivativeCode"
      /// </summary>
      public const string TmisDerivativeCode = "TmisDerivativeCode";
      /// <summary>
      /// Attribute "TmisReference"
      /// </summary>
      public const string TmisReference = "TmisReference";
      /// <summary>
      /// Attribute "TmisSerialNumber"
      /// </summary>
      public const string TmisSerialNumber = "TmisSerialNumber";
      /// <summary>
      /// Attribute "TmisSubscriberTerminalId"
      /// </summary>
      public const string TmisSubscriberTerminalId = "TmisSubscriberTerminalId";
    }
    #endregion

  }
}
