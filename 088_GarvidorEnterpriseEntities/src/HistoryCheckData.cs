/*
 * Carries the vehicle and claim details returned by a history check as a persistable entity with
 * fifteen typed attributes. The constructor registers them all and wraps the collection in a
 * HistoryCheckDataIsNull object. Every property is a direct keyed read or write with no
 * conversion, parsing or validation. Value-typed fields (the two dates, Mileage, both Currency
 * amounts and SalvageCategory) are unboxed on read, so their absence has to be found through
 * IsNull. Most names also appear in HistoryCheckRequest, which registers the same keys on the
 * request side.
 */
using System;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// Type "HCHKDT"<br></br>
  /// Data Contract for the History Check data.
  /// </summary>
  [Serializable]
  [PersistenceInfo("OBID", "HCHKDT", "LEGACY_NET")]
  public class HistoryCheckData : DocumentEntity
  {
    #region Property Warehouse

    /// <summary>
    /// Created in the constructor over the same collection, it is the way to test the value-typed
    /// fields before unboxing them.
    /// </summary>
    private HistoryCheckDataIsNull m_IsNull;

    /// <summary>
    /// Access to the Is Null versions of the attributes of the HistoryCheckData object.
    /// </summary>
    public HistoryCheckDataIsNull IsNull
    {
      get { return m_IsNull; }
    }
    #endregion

    private void InitialiseAttributes()
    {
      // The attributes are registered in case-insensitive alphabetical order, matching the
      // Attribute constants. The properties look entries up by name, so reordering these lines
      // does not change which entry each one uses.
      base.AddAttributeInfo("AccidentDate", 0, typeof(DateTime));
      base.AddAttributeInfo("AssessmentNumber", 8, typeof(String));
      base.AddAttributeInfo("ClaimReferenceNumber", 50, typeof(String));
      // EngineNumber is registered here with 35, while HistoryCheckRequest registers the same name
      // with 50. A value copied from a request into this record therefore meets a different
      // setting.
      base.AddAttributeInfo("EngineNumber", 35, typeof(String));
      base.AddAttributeInfo("Manufacturer", 35, typeof(String));
      base.AddAttributeInfo("Mileage", 0, typeof(Int32));
      base.AddAttributeInfo("Model", 35, typeof(String));
      base.AddAttributeInfo("Originator", 8, typeof(String));
      base.AddAttributeInfo("Registration", 30, typeof(String));
      base.AddAttributeInfo("RepairCostExVAT", 0, typeof(Currency));
      base.AddAttributeInfo("RepairCostIncVAT", 0, typeof(Currency));
      base.AddAttributeInfo("SalvageCategory", 0, typeof(SalvageCategoryEnum));
      base.AddAttributeInfo("SubModel", 35, typeof(String));
      base.AddAttributeInfo("VersionDate", 0, typeof(DateTime));
      // VIN is registered with 17 here and also in HistoryCheckRequest.
      base.AddAttributeInfo("VIN", 17, typeof(String));
    }

    /// <summary>
    /// Constructs a default HistoryCheckData object.
    /// </summary>
    public HistoryCheckData()
    {
      InitialiseAttributes();
      m_IsNull = new HistoryCheckDataIsNull(this.Attributes);
    }

    /// <summary>
    /// Gets and sets the AccidentDate value.  
    /// T8 6941-51 Date of vehicle damage.
    /// </summary>
    public DateTime AccidentDate
    {
      // A null Value throws NullReferenceException in the unboxing cast, so an unknown accident
      // date must be checked through IsNull first.
      get { return ((DateTime)(base.Attributes["AccidentDate"].Value)); }
      set { this.Attributes["AccidentDate"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the AssessmentNumber value.  
    /// T8 7051-58 Photon Assessment Number.
    /// </summary>
    public String AssessmentNumber
    {
      get { return (base.Attributes["AssessmentNumber"].Value as String); }
      set { this.Attributes["AssessmentNumber"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the ClaimReferenceNumber value.  
    /// T0 5991-6040 Claim Reference Number.
    /// </summary>
    public String ClaimReferenceNumber
    {
      // ClaimReferenceNumber uses the same key and second argument (50) as in HistoryCheckRequest,
      // so it can be copied across by name.
      get { return (base.Attributes["ClaimReferenceNumber"].Value as String); }
      set { this.Attributes["ClaimReferenceNumber"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the EngineNumber value.  
    /// T0 4271-4305 Engine number.
    /// </summary>
    public String EngineNumber
    {
      get { return (base.Attributes["EngineNumber"].Value as String); }
      set { this.Attributes["EngineNumber"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the Manufacturer value.  
    /// T8 2101-35 Manufacturer.
    /// </summary>
    public String Manufacturer
    {
      get { return (base.Attributes["Manufacturer"].Value as String); }
      set { this.Attributes["Manufacturer"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the Mileage value.  
    /// T0 5921-5925 Mileage from customer. Note that the leading space will be stripped off.
    /// </summary>
    public Int32 Mileage
    {
      // The setter takes an Int32, so no leading-space stripping happens here. Any text has to be
      // converted to a number before it is assigned.
      get { return ((Int32)(base.Attributes["Mileage"].Value)); }
      set { this.Attributes["Mileage"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the Model value.  
    /// T8 2036-70 Model.
    /// </summary>
    public String Model
    {
      get { return (base.Attributes["Model"].Value as String); }
      set { this.Attributes["Model"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the Originator value.  
    /// T8 7043-50 Originally the Claim supplier code from the PRN0 record. Unreliable, do not use.
    /// </summary>
    public String Originator
    {
      get { return (base.Attributes["Originator"].Value as String); }
      set { this.Attributes["Originator"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the Registration value.  
    /// T8 7139-8141 Vehicle Registration number.
    /// </summary>
    public String Registration
    {
      get { return (base.Attributes["Registration"].Value as String); }
      set { this.Attributes["Registration"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the RepairCostExVAT value.  
    /// T0 5950-58 Repair cost excluding VAT.
    /// </summary>
    public Currency RepairCostExVAT
    {
      // RepairCostExVAT and RepairCostIncVAT are separate attributes. Nothing here derives one
      // from the other or checks that they agree.
      get { return ((Currency)(base.Attributes["RepairCostExVAT"].Value)); }
      set { this.Attributes["RepairCostExVAT"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the RepairCostIncVAT value.  
    /// T0 5941-49 Repair cost including VAT.
    /// </summary>
    public Currency RepairCostIncVAT
    {
      // The getter unboxes to Currency and throws NullReferenceException when the amount was never
      // set.
      get { return ((Currency)(base.Attributes["RepairCostIncVAT"].Value)); }
      set { this.Attributes["RepairCostIncVAT"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the SalvageCategory value.  
    /// T0 5991 Salvage Category.
    /// </summary>
    public SalvageCategoryEnum SalvageCategory
    {
      // The getter unboxes to SalvageCategoryEnum with no check that the stored value is a defined
      // member of the enum.
      get { return ((SalvageCategoryEnum)(base.Attributes["SalvageCategory"].Value)); }
      set { this.Attributes["SalvageCategory"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the SubModel value.  
    /// T8 3571-605 Sub Model.
    /// </summary>
    public String SubModel
    {
      get { return (base.Attributes["SubModel"].Value as String); }
      set { this.Attributes["SubModel"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the VersionDate value.  
    /// This can be extracted from T0 0500-14, in the format ddmmccyy.  This can then be converted to a DateTime through the .NET IsDate and CDate functions prior to insertion into VB.  It will be left null by the SP if not provided.
    /// </summary>
    public DateTime VersionDate
    {
      // The setter accepts only a DateTime, so text in the ddmmccyy form must already be converted
      // before it is assigned. A null Value throws on read.
      get { return ((DateTime)(base.Attributes["VersionDate"].Value)); }
      set { this.Attributes["VersionDate"].Value = value; }
    }

    /// <summary>
    /// Gets and sets the VIN value.  
    /// T8 7144-44. 17 Character VIN Number
    /// </summary>
    public String VIN
    {
      // The setter stores any string, with no length or character check.
      get { return (base.Attributes["VIN"].Value as String); }
      set { this.Attributes["VIN"].Value = value; }
    }

    #region Constants

    /// <summary>
    /// Constants for the Attributes associated with the HistoryCheckData Entity
    /// class.
    /// </summary>
    public static class Attribute
    {
      /// <summary>
      /// Attribute "AccidentDate"
      /// </summary>
      public const string AccidentDate = "AccidentDate";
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
      /// Attribute "Manufacturer"
      /// </summary>
      public const string Manufacturer = "Manufacturer";
      /// <summary>
      /// Attribute "Mileage"
      /// </summary>
      public const string Mileage = "Mileage";
      /// <summary>
      /// Attribute "Model"
      /// </summary>
      public const string Model = "Model";
      /// <summary>
      /// Attribute "Originator"
      /// </summary>
      public const string Originator = "Originator";
      /// <summary>
      /// Attribute "Registration"
      /// </summary>
      public const string Registration = "Registration";
      /// <summary>
      /// Attribute "RepairCostExVAT"
      /// </summary>
      public const string RepairCostExVAT = "RepairCostExVAT";
      /// <summary>
      /// Attribute "RepairCostIncVAT"
      /// </summary>
      public const string RepairCostIncVAT = "RepairCostIncVAT";
      /// <summary>
      /// Attribute "SalvageCategory"
      /// </summary>
      public const string SalvageCategory = "SalvageCategory";
      /// <summary>
      /// Attribute "SubModel"
      /// </summary>
      public const string SubModel = "SubModel";
      /// <summary>
      /// Attribute "VersionDate"
      /// </summary>
      public const string VersionDate = "VersionDate";
      /// <summary>
      /// Attribute "VIN"
      /// </summary>
      public const string VIN = "VIN";
    }
    #endregion

  }
}
