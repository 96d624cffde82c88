/*
 * Carries an AuditValidationFreqMask, a frequency paired with a mask string, across service
 * boundaries, copying non-null entity values in through the constructor and every value back out
 * through CopyBack.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	#region Enums
	#endregion

    /// <summary>
    /// Definition for the AuditValidationFreqMaskDataObject. Note that this class is
    /// marked as Serializable so that it can be moving across the wire by the
    /// transactional communication framework.
    /// </summary>
    [Serializable]
    public class AuditValidationFreqMaskDataObject
    {
        #region Member Variables
        private System.Guid m_OBID = System.Guid.Empty;
        /// <summary>
        /// Defaults to 0 when the entity's Frequency is null; no check keeps it positive or relates
        /// it to the mask.
        /// </summary>
        private int m_Frequency;
        /// <summary>
        /// Stored as an opaque string; nothing in this class parses it or checks its length against
        /// Frequency.
        /// </summary>
        private string m_Mask;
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
        /// Initialise a new instance of an AuditValidationFreqMaskDataObject class from
        /// an AuditValidationFreqMask object.
        /// </summary>
        /// <param name="copyFrom">AuditValidationFreqMask object to copy from.</param>
        public AuditValidationFreqMaskDataObject( AuditValidationFreqMask copyFrom )
        {
            // OBID is copied even when both other values are null.
            m_OBID = copyFrom.OBID;
						if ( !copyFrom.IsNull.Frequency)
								m_Frequency = copyFrom.Frequency;
																if ( !copyFrom.IsNull.Mask)
								m_Mask = copyFrom.Mask;
        }

        /// <summary>
        /// Required no-arg constructor
        /// </summary>
        public AuditValidationFreqMaskDataObject() : base()
        {

        }

        #endregion

        #region CopyBack

        /// <summary>
        /// Copies the values back to the actual entity.
        /// </summary>
        /// <param name="copyTo">AuditValidationFreqMask to copy to.</param>
        public void CopyBack( AuditValidationFreqMask copyTo )
        {
					// Sets the identifier through OID and then both values, so a null mask on the
					// source is written as null and a null frequency as 0.
					copyTo.OID.OBID = m_OBID;
							copyTo.Frequency = m_Frequency;
								copyTo.Mask = m_Mask;
        }

        #endregion

								public int Frequency
						{
						get
						{
							return m_Frequency;
						}

						set
						{
							m_Frequency = value;
							
						}

						}
							public string Mask
						{
						get
						{
							return m_Mask;
						}

						set
						{
							m_Mask = value;
							
						}

						}
				}
} 
