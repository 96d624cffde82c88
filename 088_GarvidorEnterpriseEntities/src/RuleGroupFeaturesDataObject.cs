/*
 * Wraps a RuleGroupFeatures identity in a serializable object that holds only a Guid. The
 * constructor taking a RuleGroupFeatures reads its OBID, and CopyBack writes the value back
 * through the target's OID.OBID, so the identifier is all that travels in either direction.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
  [Serializable]
  public class RuleGroupFeaturesDataObject
  {
    #region Fields

    private System.Guid m_OBID = System.Guid.Empty;
    #endregion

    #region Convertors

    /// <summary>
    /// Constructors
    /// </summary>
    /// <param name="copyFrom"></param>
    public RuleGroupFeaturesDataObject(RuleGroupFeatures copyFrom)
    {
m_OBID = copyFrom.OBID;
    }

    public RuleGroupFeaturesDataObject()
    {
    }

    /// Copies property values of UI entities to BO entities 
    /// </summary>
    /// <param name="copyTo"></param>
    public void CopyBack(RuleGroupFeatures copyTo)
    {
      copyTo.OID.OBID = this.m_OBID;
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
    #endregion


  }

}
