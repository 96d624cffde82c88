/*
 * Carries a ReportContent entity's creation date, data and report type in a serializable object.
 * The constructor copies each value only when the entity marks it as set, and CopyBack writes them
 * and the identifier back without checks.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
 [Serializable]
 public class ReportContentDataObject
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
     public ReportContentDataObject(ReportContent copyFrom)
        {
      m_OBID = copyFrom.OBID;
   // An unset CreationDate stays at DateTime.MinValue and is written back as that date.
   if (!copyFrom.IsNull.CreationDate) m_CreationDate = copyFrom.CreationDate;
   // Data is held as a single string and passed through with no parsing.
   if (!copyFrom.IsNull.Data) m_Data = copyFrom.Data;
   if (!copyFrom.IsNull.ReportType) m_ReportType = copyFrom.ReportType;
  }

  /// <summary>
  /// Empty constructor
  /// </summary>
     public ReportContentDataObject()
  {
  }

  //##########################################################

  /// <summary>
  /// Copy values to the destination object
  /// </summary>
  /// <param name="copyTo">copyTo</param>
  public void CopyBack(ReportContent copyTo)
  {
   // The identifier is written through copyTo.OID.OBID even when it is still Guid.Empty from the
   // empty constructor.
   copyTo.OID.OBID = m_OBID;
   copyTo.CreationDate = m_CreationDate;
   copyTo.Data = m_Data;
   copyTo.ReportType = m_ReportType;
  }

  //##########################################################

  #region Properties

  private DateTime m_CreationDate;
  private string m_Data;
  private ReportTypeEnum m_ReportType;

     public DateTime CreationDate
        {
      get{ return m_CreationDate;}
      set{m_CreationDate = value;}
        }

     public string Data
        {
      get{ return m_Data;}
      set{m_Data = value;}
        }

     public ReportTypeEnum ReportType
        {
      get{ return m_ReportType;}
      set{m_ReportType = value;}
        }
  #endregion Properties
 }
}
