/*
 * Holds the cost total for one part type from a RepairTypeTotals entity in a serializable object.
 * The constructor takes PartType and TotalCost only when the entity marks them as set, and
 * CopyBack writes them and the identifier back.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
 [Serializable]
 public class RepairTypeTotalsDataObject
 {
  private Guid m_OBID = Guid.Empty;

     public Guid OBID
        {
      get { return m_OBID; }
      set { m_OBID = value; }
        }
  /// <summary>
  /// Initiate by CopyFrom object
  /// </summary>
     public RepairTypeTotalsDataObject(RepairTypeTotals copyFrom)
        {
      m_OBID = copyFrom.OBID;
   if (!copyFrom.IsNull.PartType) m_PartType = copyFrom.PartType;
   // An unset TotalCost leaves the Currency field at its type default, which CopyBack passes on.
   if (!copyFrom.IsNull.TotalCost) m_TotalCost = copyFrom.TotalCost;
  }

  /// <summary>
  /// Empty constructor
  /// </summary>
     public RepairTypeTotalsDataObject()
  {
  }

  //##########################################################

  /// <summary>
  /// Copy values to the destination object
  /// </summary>
  /// <param name="copyTo">copyTo</param>
  public void CopyBack(RepairTypeTotals copyTo)
  {
   // Both values are written even if they were unset, so the target's PartType becomes the enum
   // value 0 in that case.
   copyTo.OID.OBID = m_OBID;
   copyTo.PartType = m_PartType;
   copyTo.TotalCost = m_TotalCost;
  }

  //##########################################################

  #region Properties

  private PartTypeEnum m_PartType;
  private Currency m_TotalCost;

     public PartTypeEnum PartType
        {
      get{ return m_PartType;}
      set{m_PartType = value;}
        }

     public Currency TotalCost
        {
      get { return m_TotalCost; }
      set { m_TotalCost = value; }
        }
  #endregion Properties
 }
}
