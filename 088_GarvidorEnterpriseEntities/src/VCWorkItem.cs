using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// A VCWorkItem instance represents a single (most often the only one) item in the VC.
  /// </summary>
  [Serializable()]
  [PersistenceInfo("OBID", "VCWITM")]
  [HasSubClass(typeof(VCLabour))]
  [HasSubClass(typeof(VCPaint))]
  public class VCWorkItem : VCCalculationItem
  {
    private VCWorkItemIsNull m_IsNull;

    public new VCWorkItemIsNull IsNull { get { return m_IsNull; } }

    private void InitialiseAttributes()
    {
      AddAttributeInfo("CodeText", 12, typeof(string));
      AddAttributeInfo("WUCount", 0, typeof(Double));
      AddAttributeInfo("WUIndicator", 1, typeof(string));
      SetRootEntityType(typeof(VCCalculationItem));
    }

    public VCWorkItem()
    {
      InitialiseAttributes();
      m_IsNull = new VCWorkItemIsNull(Attributes);
    }

    /// <summary>
    /// Compare the code with the USC.CodeText
    /// USC Database
    /// </summary>
    public string CodeText
    {
      get { return Attributes["CodeText"].Value as string; }
      set { Attributes["CodeText"].Value = value; }
    }


    /// <summary>
    /// Labor Unit amount. For VCPaint this is the flat charge portion of the complete painting. 
    /// </summary>
    public double WUCount
    {
      get { return (double)Attributes["WUCount"].Value; }
      set { Attributes["WUCount"].Value = value; }
    }


    /// <summary>
    /// Indicates if a value exists or has the default value. ('I' = Information available, 'N' = no information available)
    /// Informations from BGN2-OBID
    /// 
    /// For WUC
    /// </summary>
    public string WUIndicator
    {
      get { return Attributes["WUIndicator"].Value as string; }
      set { Attributes["WUIndicator"].Value = value; }
    }

    new public static class Attribute
    {
      public const string CodeText = "CodeText";
      public const string WUCount = "WUCount";
      public const string WUIndicator = "WUIndicator";
      public const string Amount = "Amount";
      public const string AmountIndicator = "AmountIndicator";
      public const string DescriptionText = "DescriptionText";
      public const string GuideNumber = "GuideNumber";
      public const string ReferenceSequence = "ReferenceSequence";
      public const string RegNum = "RegNum";
      public const string RegOrder = "RegOrder";
      public const string RepairMethod = "RepairMethod";
      public const string VCStatus = "VCStatus";
    }

  }
}
