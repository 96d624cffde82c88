/*
 * Moves the values of a RepairTicketInfo entity into a serializable object and back: assignment
 * and payment flags, guide numbers, part type, send details, a part key and WAN. The constructor
 * copies the identifier, plus each value the entity marks as set. CopyBack writes the identifier
 * through the target's OID and every value unconditionally, so an unset value returns as its type
 * default.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
 [Serializable]
 public class RepairTicketInfoDataObject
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
     public RepairTicketInfoDataObject(RepairTicketInfo copyFrom)
        {
      m_OBID = copyFrom.OBID;
   if (!copyFrom.IsNull.Asigned) m_Asigned = copyFrom.Asigned;
   if (!copyFrom.IsNull.GuideNumber) m_GuideNumber = copyFrom.GuideNumber;
   // InpartGuidNumber is a string while GuideNumber is an Int32, and neither is converted here.
   if (!copyFrom.IsNull.InpartGuidNumber) m_InpartGuidNumber = copyFrom.InpartGuidNumber;
   if (!copyFrom.IsNull.Paid) m_Paid = copyFrom.Paid;
   if (!copyFrom.IsNull.PartType) m_PartType = copyFrom.PartType;
   // An unset SendDate stays at DateTime.MinValue, the DateTime default, and CopyBack writes that
   // date to the target.
   if (!copyFrom.IsNull.SendDate) m_SendDate = copyFrom.SendDate;
   if (!copyFrom.IsNull.SendToInpart) m_SendToInpart = copyFrom.SendToInpart;
   // An unset TValidPartKey stays Guid.Empty.
   if (!copyFrom.IsNull.TValidPartKey) m_TValidPartKey = copyFrom.TValidPartKey;
   if (!copyFrom.IsNull.WAN) m_WAN = copyFrom.WAN;
  }

  /// <summary>
  /// Empty constructor
  /// </summary>
     public RepairTicketInfoDataObject()
  {
  }

  //##########################################################

  /// <summary>
  /// Copy values to the destination object
  /// </summary>
  /// <param name="copyTo">copyTo</param>
  public void CopyBack(RepairTicketInfo copyTo)
  {
   // The key is written through copyTo.OID.OBID, not through the OBID member it was read from.
   copyTo.OID.OBID = m_OBID;
   // Each flag is written as stored. Asigned, Paid and SendToInpart become false on the target
   // when they were unset in the source.
   copyTo.Asigned = m_Asigned;
   copyTo.GuideNumber = m_GuideNumber;
   copyTo.InpartGuidNumber = m_InpartGuidNumber;
   copyTo.Paid = m_Paid;
   copyTo.PartType = m_PartType;
   copyTo.SendDate = m_SendDate;
   copyTo.SendToInpart = m_SendToInpart;
   copyTo.TValidPartKey = m_TValidPartKey;
   copyTo.WAN = m_WAN;
  }

  //##########################################################

  #region Properties

  private Boolean m_Asigned;
  private Int32 m_GuideNumber;
  private string m_InpartGuidNumber;
  private Boolean m_Paid;
  private PartTypeEnum m_PartType;
  private DateTime m_SendDate;
  private Boolean m_SendToInpart;
  private Guid m_TValidPartKey;
  private string m_WAN;

     /// <summary>
     /// The properties pass straight through. Changes made after construction are what CopyBack
     /// writes.
     /// </summary>
     public Boolean Asigned
        {
      get{ return m_Asigned;}
      set{m_Asigned = value;}
        }

     public Int32 GuideNumber
        {
      get{ return m_GuideNumber;}
      set{m_GuideNumber = value;}
        }

     public string InpartGuidNumber
        {
      get{ return m_InpartGuidNumber;}
      set{m_InpartGuidNumber = value;}
        }

     public Boolean Paid
        {
      get{ return m_Paid;}
      set{m_Paid = value;}
        }

     public PartTypeEnum PartType
        {
      get{ return m_PartType;}
      set{m_PartType = value;}
        }

     public DateTime SendDate
        {
      get{ return m_SendDate;}
      set{m_SendDate = value;}
        }

     public Boolean SendToInpart
        {
      get{ return m_SendToInpart;}
      set{m_SendToInpart = value;}
        }

     public Guid TValidPartKey
        {
      get{ return m_TValidPartKey;}
      set{m_TValidPartKey = value;}
        }

     public string WAN
        {
      get{ return m_WAN;}
      set{m_WAN = value;}
        }
  #endregion Properties
 }
}
