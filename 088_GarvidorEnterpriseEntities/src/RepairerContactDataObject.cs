/*
 * Holds a RepairerContact's authorisation, approval type, city code, scheme flag, VAT rate and
 * contact type in a serializable object. The constructor copies the identifier, plus each value
 * the entity marks as set. CopyBack assigns the identifier to the target's OID and every value
 * without checks, so values that were unset travel back as their type defaults.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
 [Serializable]
 public class RepairerContactDataObject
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
     public RepairerContactDataObject(RepairerContact copyFrom)
        {
      m_OBID = copyFrom.OBID;
   if (!copyFrom.IsNull.AbleToAuthorise) m_AbleToAuthorise = copyFrom.AbleToAuthorise;
   if (!copyFrom.IsNull.ApprovalType) m_ApprovalType = copyFrom.ApprovalType;
   if (!copyFrom.IsNull.CityCode) m_CityCode = copyFrom.CityCode;
   // InScheme is a Boolean, so an unset value reads as false after the copy.
   if (!copyFrom.IsNull.InScheme) m_InScheme = copyFrom.InScheme;
   // VATRate is a Double copied as is. Nothing here checks its range, and an unset rate becomes
   // 0.0.
   if (!copyFrom.IsNull.VATRate) m_VATRate = copyFrom.VATRate;
   m_OBID = copyFrom.OBID;
   if (!copyFrom.IsNull.ContactType) m_ContactType = copyFrom.ContactType;
  }

  /// <summary>
  /// Empty constructor
  /// </summary>
     public RepairerContactDataObject()
  {
  }

  //##########################################################

  /// <summary>
  /// Copy values to the destination object
  /// </summary>
  /// <param name="copyTo">copyTo</param>
  public void CopyBack(RepairerContact copyTo)
  {
   // Every field is written unconditionally. A contact whose ApprovalType was unset gives the
   // target the ApprovalType enum value 0.
   copyTo.OID.OBID = m_OBID;
   copyTo.AbleToAuthorise = m_AbleToAuthorise;
   copyTo.ApprovalType = m_ApprovalType;
   copyTo.CityCode = m_CityCode;
   copyTo.InScheme = m_InScheme;
   copyTo.VATRate = m_VATRate;
   copyTo.OID.OBID = m_OBID;
   copyTo.ContactType = m_ContactType;
  }

  //##########################################################

  #region Properties

  private RepairerAbleToAuthoriseEnum m_AbleToAuthorise;
  private RepairerApprovalTypeEnum m_ApprovalType;
  private string m_CityCode;
  private Boolean m_InScheme;
  private Double m_VATRate;
  private ContactTypeEnum m_ContactType;

     /// <summary>
     /// These properties pass straight through to the fields. Setting one after construction
     /// changes what CopyBack writes.
     /// </summary>
     public RepairerAbleToAuthoriseEnum AbleToAuthorise
        {
      get{ return m_AbleToAuthorise;}
      set{m_AbleToAuthorise = value;}
        }

     public RepairerApprovalTypeEnum ApprovalType
        {
      get{ return m_ApprovalType;}
      set{m_ApprovalType = value;}
        }

     public string CityCode
        {
      get{ return m_CityCode;}
      set{m_CityCode = value;}
        }

     public Boolean InScheme
        {
      get{ return m_InScheme;}
      set{m_InScheme = value;}
        }

     public Double VATRate
        {
      get{ return m_VATRate;}
      set{m_VATRate = value;}
        }

     public ContactTypeEnum ContactType
        {
      get { return m_ContactType; }
      set { m_ContactType = value; }
        }
  #endregion Properties
 }
}
