/*
 * Pairs a part type with a Currency total cost. The class carries the Versioned attribute and an
 * Association attribute naming GeneralCosts. The constructor registers PartType and TotalCost
 * before building the RepairTypeTotalsIsNull wrapper over Attributes, and both properties index
 * Attributes by those same key strings.
 */
using System;
using System.Security.Principal;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Persistence;
using Garvidor.Common.BaseEntities.Logging;

namespace Garvidor.Enterprise.Entities
{
  [Serializable]
  [PersistenceInfo("OBID", "RPTTOT")]
  [Versioned]
  [Association("RepairTypeTotals", "GeneralCosts", 1, AggregationType.Aggregation, false)]
  public class RepairTypeTotals : DocumentEntity
  {
    private RepairTypeTotalsIsNull m_IsNull;

    /// <summary>
    /// Encapsulates all the information about IsNull states for all the attributes.
    /// </summary>
    public RepairTypeTotalsIsNull IsNull
    {
      get
      {
        return m_IsNull;
      }
    }
    private void InitialiseAttributes()
    {
      AddAttributeInfo("PartType", 0, typeof(PartTypeEnum));
      AddAttributeInfo("TotalCost", 0, typeof(Currency));
    }
    public static class Attribute
    {
      public const string PartType = "PartType";
      public const string TotalCost = "TotalCost";
    }

    public RepairTypeTotals()
      : base()
    {
      InitialiseAttributes();
      m_IsNull = new RepairTypeTotalsIsNull(Attributes);
    }

    public PartTypeEnum PartType
    {
      get { return (PartTypeEnum)Attributes["PartType"].Value; }
      set { Attributes["PartType"].Value = value; }
    }
    /// <summary>
    /// Casting from the stored object applies only unboxing or reference conversions, never
    /// user-defined conversions. Any stored value that is not already a Currency, such as a plain
    /// decimal, therefore throws InvalidCastException.
    /// </summary>
    public Currency TotalCost
    {
      get { return (Currency)Attributes["TotalCost"].Value; }      
      set { Attributes["TotalCost"].Value = value; }      
    }


  }
}
