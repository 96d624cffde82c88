/*
 * Wraps the OBID and Description of a RepairerAutoComplete entity in a serializable object. The
 * constructor takes Description only when the entity marks it as set, and CopyBack writes both
 * values back into another entity.
 */
using System;
using System.ComponentModel;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
 [Serializable]
 public class RepairerAutoCompleteDataObject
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
     public RepairerAutoCompleteDataObject(RepairerAutoComplete copyFrom)
        {
      m_OBID = copyFrom.OBID;
   // An unset Description leaves the field null, and CopyBack will then assign null to the target.
   if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
  }

  /// <summary>
  /// Empty constructor
  /// </summary>
     public RepairerAutoCompleteDataObject()
  {
  }

  //##########################################################

  /// <summary>
  /// Copy values to the destination object
  /// </summary>
  /// <param name="copyTo">copyTo</param>
  public void CopyBack(RepairerAutoComplete copyTo)
  {
   // The key is written through copyTo.OID.OBID, though the constructor read it from
   // copyFrom.OBID.
   copyTo.OID.OBID = m_OBID;
   copyTo.Description = m_Description;
  }

  //##########################################################

  #region Properties

  private string m_Description;

     public string Description
        {
      get{ return m_Description;}
      set{m_Description = value;}
        }
  #endregion Properties
 }
}
