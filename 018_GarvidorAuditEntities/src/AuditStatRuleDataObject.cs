/*
 * Carries an AuditStatRule record, with rule name, result, reason and completion time, as a
 * Serializable object: the constructor fills the private fields from the entity, the properties
 * expose them, and CopyBack pushes every field back onto an AuditStatRule. Only values whose
 * IsNull flag is clear are read in, but all of them are written out.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	#region Enums
	#endregion

    /// <summary>
    /// Definition for the AuditStatRuleDataObject. Note that this class is
    /// marked as Serializable so that it can be moving across the wire by the
    /// transactional communication framework.
    /// </summary>
    [Serializable]
    public class AuditStatRuleDataObject
    {
        #region Member Variables
        private System.Guid m_OBID = System.Guid.Empty;
        private string m_RuleName;
        /// <summary>
        /// Held as free text rather than as AuditRuleResultsEnum, so nothing here ties it to the
        /// Pass, Warn or Fail members.
        /// </summary>
        private string m_RuleResult;
        private string m_Reason;
        /// <summary>
        /// DateTime is a value type, so when the entity reports CompletedAudit as null this stays
        /// DateTime.MinValue and CopyBack writes that value back.
        /// </summary>
        private DateTime m_CompletedAudit;
        #endregion

		#region Public Properties
		/// <summary>
		/// Access to Unique ID
		/// </summary>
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

      
        #region Constructors

        /// <summary>
        /// Initialise a new instance of an AuditStatRuleDataObject class from
        /// an AuditStatRule object.
        /// </summary>
        /// <param name="copyFrom">AuditStatRule object to copy from.</param>
        public AuditStatRuleDataObject( AuditStatRule copyFrom )
        {
            m_OBID = copyFrom.OBID;
						if ( !copyFrom.IsNull.RuleName)
								m_RuleName = copyFrom.RuleName;
																if ( !copyFrom.IsNull.RuleResult)
								m_RuleResult = copyFrom.RuleResult;
																if ( !copyFrom.IsNull.Reason)
								m_Reason = copyFrom.Reason;
																if ( !copyFrom.IsNull.CompletedAudit)
								m_CompletedAudit = copyFrom.CompletedAudit;
        }

        /// <summary>
        /// Required no-arg constructor
        /// </summary>
        public AuditStatRuleDataObject() : base()
        {

        }

        #endregion

        #region CopyBack

        /// <summary>
        /// Copies the values back to the actual entity.
        /// </summary>
        /// <param name="copyTo">AuditStatRule to copy to.</param>
        public void CopyBack( AuditStatRule copyTo )
        {
					// The identifier goes back through copyTo.OID, while the constructor read it
					// from copyFrom.OBID.
					copyTo.OID.OBID = m_OBID;
							copyTo.RuleName = m_RuleName;
								copyTo.RuleResult = m_RuleResult;
								copyTo.Reason = m_Reason;
								copyTo.CompletedAudit = m_CompletedAudit;
        }

        #endregion

								public string RuleName
						{
						get
						{
							return m_RuleName;
						}

						set
						{
							m_RuleName = value;
							
						}

						}
							public string RuleResult
						{
						get
						{
							return m_RuleResult;
						}

						set
						{
							m_RuleResult = value;
							
						}

						}
							public string Reason
						{
						get
						{
							return m_Reason;
						}

						set
						{
							m_Reason = value;
							
						}

						}
							public DateTime CompletedAudit
						{
						get
						{
							return m_CompletedAudit;
						}

						set
						{
							m_CompletedAudit = value;
							
						}

						}
				}
} 
