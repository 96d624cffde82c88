using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
  /// <summary>
  /// VC output entity. For each part type a VCRepairTypeTotals is generated, containing the total cost of the part type.
  /// </summary>
  [Serializable()]
  [PersistenceInfo("OBID", "VCRETT")]
  [Association("VCRepairTypeTotals", "VCGeneralCost", 1, AggregationType.None, false)]
  public class VCRepairTypeTotals : Garvidor.Common.BaseEntities.DocumentEntity
  {
    private VCRepairTypeTotalsIsNull m_IsNull;

    public VCRepairTypeTotalsIsNull IsNull { get { return m_IsNull; } }

    private void InitialiseAttributes()
    {
      AddAttributeInfo("PartType", 0, typeof(PartTypeEnum));
      AddAttributeInfo("TotalCost", 0, typeof(Currency));
    }

    public VCRepairTypeTotals()
    {
      InitialiseAttributes();
      m_IsNull = new VCRepairTypeTotalsIsNull(Attributes);
    }

    /// <summary>
    /// The VC part/cost type.
    /// </summary>
    public PartTypeEnum PartType
    {
      get { return (PartTypeEnum)Attributes["PartType"].Value; }
      set { Attributes["PartType"].Value = value; }
    }

    /// <summary>
    /// The total amount of a single part type. For example, total amount of all paint parts.
    /// </summary>
    public Currency TotalCost
    {
      get { return (Currency)Attributes["TotalCost"].Value; }
      set { Attributes["TotalCost"].Value = value; }
    }

    public static class Attribute
    {
      public const string PartType = "PartType";
      public const string TotalCost = "TotalCost";
    }

  }
}
