/*
 * Carries a Report entity's HTML template and title in a serializable object. The constructor
 * takes each only when the entity marks it as set, and CopyBack writes them and the identifier
 * back into another Report.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
 [Serializable]
 public class ReportDataObject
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
     public ReportDataObject(Report copyFrom)
        {
      m_OBID = copyFrom.OBID;
   // The template is held as one string and passed through unchanged. It is not parsed or checked
   // here.
   if (!copyFrom.IsNull.HTMLTemplate) m_HTMLTemplate = copyFrom.HTMLTemplate;
   if (!copyFrom.IsNull.ReportTitle) m_ReportTitle = copyFrom.ReportTitle;
  }

  /// <summary>
  /// Empty constructor
  /// </summary>
     public ReportDataObject()
  {
  }

  //##########################################################

  /// <summary>
  /// Copy values to the destination object
  /// </summary>
  /// <param name="copyTo">copyTo</param>
  public void CopyBack(Report copyTo)
  {
   copyTo.OID.OBID = m_OBID;
   // These assignments are unconditional, so a template or title that was unset in the source
   // reaches the target as null.
   copyTo.HTMLTemplate = m_HTMLTemplate;
   copyTo.ReportTitle = m_ReportTitle;
  }

  //##########################################################

  #region Properties

  private string m_HTMLTemplate;
  private string m_ReportTitle;

     public string HTMLTemplate
        {
      get{ return m_HTMLTemplate;}
      set{m_HTMLTemplate = value;}
        }

     public string ReportTitle
        {
      get{ return m_ReportTitle;}
      set{m_ReportTitle = value;}
        }
  #endregion Properties
 }
}
