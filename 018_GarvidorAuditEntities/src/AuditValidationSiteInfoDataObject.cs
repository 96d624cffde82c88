/*
 * Carries an AuditValidationSiteInfo record between service layers: the active count, the time and
 * scheme last received, an enable flag and a sample frequency. The constructor copies the entity's
 * non-null values into private fields, and CopyBack later writes all of them and the OBID onto a
 * target entity, with type defaults standing in for anything that was null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	#region Enums
	#endregion

    /// <summary>
    /// Definition for the AuditValidationSiteInfoDataObject. Note that this class is
    /// marked as Serializable so that it can be moving across the wire by the
    /// transactional communication framework.
    /// </summary>
    [Serializable]
    public class AuditValidationSiteInfoDataObject
    {
        #region Member Variables
        private System.Guid m_OBID = System.Guid.Empty;
        /// <summary>
        /// Held as a plain int that this class never increments or checks; a null on the entity
        /// gives 0.
        /// </summary>
        private int m_ActiveCount;
        /// <summary>
        /// DateTime.MinValue when the entity has no value, and CopyBack writes that value back.
        /// </summary>
        private DateTime m_LastReceivedDateTime;
        private string m_LastReceivedScheme;
        private bool m_Enabled;
        /// <summary>
        /// 0 when unset; nothing here stops a zero or negative sample frequency reaching the
        /// entity.
        /// </summary>
        private int m_SampleFrequency;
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
        /// Initialise a new instance of an AuditValidationSiteInfoDataObject class from
        /// an AuditValidationSiteInfo object.
        /// </summary>
        /// <param name="copyFrom">AuditValidationSiteInfo object to copy from.</param>
        public AuditValidationSiteInfoDataObject( AuditValidationSiteInfo copyFrom )
        {
            // Only OBID is copied without an IsNull check.
            m_OBID = copyFrom.OBID;
						if ( !copyFrom.IsNull.ActiveCount)
								m_ActiveCount = copyFrom.ActiveCount;
																if ( !copyFrom.IsNull.LastReceivedDateTime)
								m_LastReceivedDateTime = copyFrom.LastReceivedDateTime;
																if ( !copyFrom.IsNull.LastReceivedScheme)
								m_LastReceivedScheme = copyFrom.LastReceivedScheme;
																if ( !copyFrom.IsNull.Enabled)
								m_Enabled = copyFrom.Enabled;
																if ( !copyFrom.IsNull.SampleFrequency)
								m_SampleFrequency = copyFrom.SampleFrequency;
        }

        /// <summary>
        /// Required no-arg constructor
        /// </summary>
        public AuditValidationSiteInfoDataObject() : base()
        {

        }

        #endregion

        #region CopyBack

        /// <summary>
        /// Copies the values back to the actual entity.
        /// </summary>
        /// <param name="copyTo">AuditValidationSiteInfo to copy to.</param>
        public void CopyBack( AuditValidationSiteInfo copyTo )
        {
					// Writes all five values unguarded, so an Enabled that was null on the source
					// arrives as false on the target.
					copyTo.OID.OBID = m_OBID;
							copyTo.ActiveCount = m_ActiveCount;
								copyTo.LastReceivedDateTime = m_LastReceivedDateTime;
								copyTo.LastReceivedScheme = m_LastReceivedScheme;
								copyTo.Enabled = m_Enabled;
								copyTo.SampleFrequency = m_SampleFrequency;
        }

        #endregion

								/// <summary>
								/// Properties below read and write fields directly; edits made
								/// through them stay in this object until CopyBack runs.
								/// </summary>
								public int ActiveCount
						{
						get
						{
							return m_ActiveCount;
						}

						set
						{
							m_ActiveCount = value;
							
						}

						}
							public DateTime LastReceivedDateTime
						{
						get
						{
							return m_LastReceivedDateTime;
						}

						set
						{
							m_LastReceivedDateTime = value;
							
						}

						}
							public string LastReceivedScheme
						{
						get
						{
							return m_LastReceivedScheme;
						}

						set
						{
							m_LastReceivedScheme = value;
							
						}

						}
							public bool Enabled
						{
						get
						{
							return m_Enabled;
						}

						set
						{
							m_Enabled = value;
							
						}

						}
							public int SampleFrequency
						{
						get
						{
							return m_SampleFrequency;
						}

						set
						{
							m_SampleFrequency = value;
							
						}

						}
				}
} 
