using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// A part within the VC with replacement type and an associated cost. Other characteristics like weighting of the
  /// work item, reference to the VCCalculation object, etc. are all defined in the VCPart superclass.
  /// </summary>
  [Serializable()]
  [PersistenceInfo("OBID", "VCVAPR")]
  [Association("Parent", "VCValidPart", 1, AggregationType.Composite, true)]
  [Association("Parent", "VCValidPart", 0, AggregationType.Composite, false)]
  public class VCValidPart : VCPart
  {
    private VCValidPartIsNull m_IsNull;

    public new VCValidPartIsNull IsNull { get { return m_IsNull; } }

    private void InitialiseAttributes()
    {
      AddAttributeInfo("Amount", 0, typeof(Currency));
      AddAttributeInfo("AmountBINP", 0, typeof(Currency));
      AddAttributeInfo("AmountIndicator", 1, typeof(string));
      AddAttributeInfo("BettermentDeductionPcnt", 0, typeof(int));
      AddAttributeInfo("ChangeAmount", 0, typeof(Currency));
      AddAttributeInfo("DescriptionText", 20, typeof(string));
      AddAttributeInfo("IsCalmeZa", 0, typeof(bool));
      AddAttributeInfo("MaterialType", 0, typeof(MaterialTypeEnum));
      AddAttributeInfo("OemAmt", 0, typeof(Currency));
      AddAttributeInfo("PartNumber", 18, typeof(string));
      SetRootEntityType(typeof(VCPart));
    }

    public VCValidPart()
    {
      InitialiseAttributes();
      m_IsNull = new VCValidPartIsNull(Attributes);
    }

    /// <summary>
    /// The amount for this part after the generalised factor, in dollars and cents.
    /// </summary>
    public Currency Amount
    {
      get { return (Currency)Attributes["Amount"].Value; }
      set { Attributes["Amount"].Value = value; }
    }

    /// <summary>
    /// The amount for the betterment-corrected part, dollar and cents.
    /// </summary>
    public Currency AmountBINP
    {
      get { return (Currency)Attributes["AmountBINP"].Value; }
      set { Attributes["AmountBINP"].Value = value; }
    }


    /// <summary>
    /// Indicates if there is any information about that specific part
    /// available. ('I' = Information available, 'N' = no information
    /// available)
    /// </summary>
    public string AmountIndicator
    {
      get { return Attributes["AmountIndicator"].Value as string; }
      set { Attributes["AmountIndicator"].Value = value; }
    }


    /// <summary>
    /// The percentage value the price of this part is corrected with to 
    /// get the betterment-adjusted price.
    /// </summary>
    public int BettermentDeductionPcnt
    {
      get { return (int)Attributes["BettermentDeductionPcnt"].Value; }
      set { Attributes["BettermentDeductionPcnt"].Value = value; }
    }


    /// <summary>
    /// Difference between calculated value for repaired part and new part.
    /// </summary>
    public Currency ChangeAmount
    {
      get { return (Currency)Attributes["ChangeAmount"].Value; }
      set { Attributes["ChangeAmount"].Value = value; }
    }

    /// <summary>
    /// The ID letter of the part in the EVC
    /// e.g. Outer bumper = 'a' etc.
    /// </summary>
    public string DescriptionText
    {
      get { return Attributes["DescriptionText"].Value as string; }
      set { Attributes["DescriptionText"].Value = value; }
    }


    /// <summary>
    /// Indicates if the price of this part is an ZendarexVal-Final-Price.
    /// </summary>
    public bool IsCalmeZa
    {
      get { return (bool)Attributes["IsCalmeZa"].Value; }
      set { Attributes["IsCalmeZa"].Value = value; }
    }


    /// <summary>
    /// material type for that part.
    /// </summary>
    public MaterialTypeEnum MaterialType
    {
      get { return (MaterialTypeEnum)Attributes["MaterialType"].Value; }
      set { Attributes["MaterialType"].Value = value; }
    }


    /// <summary>
    /// The OEM-Amount of the repaired part in Euro without ZendarexVal-price.
    /// Information from OBID BGN1
    /// 
    /// For EVC.
    /// 
    /// This value gets copied into the PVC_PERCENT_VALUE_OEM of the DTA-File
    /// and (additionally to the ZendarexVal-Part-Price) into DTA_PART_VALUE_OEM of
    /// the DTA.
    /// </summary>
    public Currency OemAmt
    {
      get { return (Currency)Attributes["OemAmt"].Value; }
      set { Attributes["OemAmt"].Value = value; }
    }


    /// <summary>
    /// Part number.
    /// 
    /// This value gets copied into the PNR of the DTA-File
    /// and (additionally to the ZendarexVal-Part-Price) into DTA_PART_NR of
    /// the DTA.
    /// </summary>
    public string PartNumber
    {
      get { return Attributes["PartNumber"].Value as string; }
      set { Attributes["PartNumber"].Value = value; }
    }

    new public VCValidPart Parent
	{
      get { return (VCValidPart)Associated["Parent"].AsObject; }
      set { Associated["Parent"].AsList.Replace(value); }
	}

    new public static class Association
    {
      public const string Parent = "Parent";
    }

    new public static class Attribute
    {
      public const string Amount = "Amount";
      public const string AmountBINP = "AmountBINP";
      public const string AmountIndicator = "AmountIndicator";
      public const string BettermentDeductionPcnt = "BettermentDeductionPcnt";
      public const string ChangeAmount = "ChangeAmount";
      public const string DescriptionText = "DescriptionText";
      public const string IsCalmeZa = "IsCalmeZa";
      public const string MaterialType = "MaterialType";
      public const string OemAmt = "OemAmt";
      public const string PartNumber = "PartNumber";
      public const string GuideNumber = "GuideNumber";
      public const string ReferenceSequence = "ReferenceSequence";
      public const string RegNum = "RegNum";
      public const string RegOrder = "RegOrder";
      public const string RepairMethod = "RepairMethod";
      public const string VCStatus = "VCStatus";
    }

  }
}
