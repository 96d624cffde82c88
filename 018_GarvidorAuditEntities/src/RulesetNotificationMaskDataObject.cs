/*
 * Carries a RulesetNotificationMask, two integer masks beside an OBID, between service layers: the
 * constructor copies each mask when the entity has a value for it, and CopyBack writes both masks
 * and the identifier back.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	#region Enums
	#endregion

    /// <summary>
    /// Definition for the RulesetNotificationMaskDataObject. Note that this class is
    /// marked as Serializable so that it can be moving across the wire by the
    /// transactional communication framework.
    /// </summary>
    [Serializable]
    public class RulesetNotificationMaskDataObject
    {
        #region Member Variables
        private System.Guid m_OBID = System.Guid.Empty;
        /// <summary>
        /// Kept as a raw int, so any bit pattern, including 0 and negative values, passes through
        /// without being checked against a set of allowed flags.
        /// </summary>
        private int m_RepNotificationMask;
        /// <summary>
        /// Unset on the entity means 0 here, and CopyBack writes 0 back, leaving no bits set.
        /// </summary>
        private int m_WpNotificationMask;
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
        /// Initialise a new instance of an RulesetNotificationMaskDataObject class from
        /// an RulesetNotificationMask object.
        /// </summary>
        /// <param name="copyFrom">RulesetNotificationMask object to copy from.</param>
        public RulesetNotificationMaskDataObject( RulesetNotificationMask copyFrom )
        {
            // The identifier is copied unconditionally; each mask only when its IsNull flag is
            // clear.
            m_OBID = copyFrom.OBID;
						if ( !copyFrom.IsNull.RepNotificationMask)
								m_RepNotificationMask = copyFrom.RepNotificationMask;
																if ( !copyFrom.IsNull.WpNotificationMask)
								m_WpNotificationMask = copyFrom.WpNotificationMask;
        }

        /// <summary>
        /// Required no-arg constructor
        /// </summary>
        public RulesetNotificationMaskDataObject() : base()
        {

        }

        #endregion

        #region CopyBack

        /// <summary>
        /// Copies the values back to the actual entity.
        /// </summary>
        /// <param name="copyTo">RulesetNotificationMask to copy to.</param>
        public void CopyBack( RulesetNotificationMask copyTo )
        {
					// Writes through OID.OBID, then both masks without guards.
					copyTo.OID.OBID = m_OBID;
							copyTo.RepNotificationMask = m_RepNotificationMask;
								copyTo.WpNotificationMask = m_WpNotificationMask;
        }

        #endregion

								/// <summary>
								/// Getters and setters hand the int straight through; combining or
								/// testing bits is left to callers.
								/// </summary>
								public int RepNotificationMask
						{
						get
						{
							return m_RepNotificationMask;
						}

						set
						{
							m_RepNotificationMask = value;
							
						}

						}
							public int WpNotificationMask
						{
						get
						{
							return m_WpNotificationMask;
						}

						set
						{
							m_WpNotificationMask = value;
							
						}

						}
				}
} 
