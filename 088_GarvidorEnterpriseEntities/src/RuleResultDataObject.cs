/*
 * Carries a RuleResult's Guid identity and string Value in serializable form. The copying
 * constructor takes Value only when copyFrom.IsNull.Value is false, and CopyBack writes both
 * fields back, with OBID going through the target's OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
  [Serializable]
  public class RuleResultDataObject
  {
    #region Fields

    private System.Guid m_OBID = System.Guid.Empty;
    private string m_Value;
    #endregion

    #region Convertors

    /// <summary>
    /// Constructors
    /// </summary>
    /// <param name="copyFrom"></param>
    public RuleResultDataObject(RuleResult copyFrom)
    {
m_OBID = copyFrom.OBID;
// When the source flags Value as null, m_Value stays null, and CopyBack later assigns that null
// unchanged.
if(!copyFrom.IsNull.Value) m_Value = copyFrom.Value;
    }

    public RuleResultDataObject()
    {
    }

    /// Copies property values of UI entities to BO entities 
    /// </summary>
    /// <param name="copyTo"></param>
    public void CopyBack(RuleResult copyTo)
    {
      copyTo.OID.OBID = this.m_OBID;
      copyTo.Value = this.m_Value;
    }
    #endregion

    #region Public Properties

    public System.Guid OBID
    {
      get
      {
        return m_OBID;
      }

      set
      {
        m_OBID = value;
      }
    }
public string Value
{
  get
  {
    return m_Value;
  }
  set
  {
    m_Value = value;
  }
}
    #endregion


  }

}
