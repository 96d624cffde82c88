/*
 * Transfers an AuditValidationConfig across the service boundary: enable switch, recipient,
 * auto-authorisation and sampling defaults, mode, copy mode, last update time and warning
 * inclusion. The constructor copies the entity's non-null values into private fields, the public
 * properties expose them without checks, and CopyBack assigns all of them plus the OBID back onto
 * an AuditValidationConfig. Fields left unread keep their type defaults, and those defaults are
 * what CopyBack writes.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	#region Enums
	#endregion

    /// <summary>
    /// Definition for the AuditValidationConfigDataObject. Note that this class is
    /// marked as Serializable so that it can be moving across the wire by the
    /// transactional communication framework.
    /// </summary>
    [Serializable]
    public class AuditValidationConfigDataObject
    {
        #region Member Variables
        private System.Guid m_OBID = System.Guid.Empty;
        /// <summary>
        /// Booleans default to false, so a config whose Enabled, AllowAutoAuthorisation,
        /// UseDefaultValue or IncludeWarnings is null comes across as switched off.
        /// </summary>
        private bool m_Enabled;
        private string m_ValidationRecipient;
        private bool m_AllowAutoAuthorisation;
        /// <summary>
        /// No range check: zero or a negative value passes through the constructor, the setter and
        /// CopyBack untouched.
        /// </summary>
        private int m_DefaultFrequency;
        private bool m_UseDefaultValue;
        /// <summary>
        /// Defaults to Uninitialised (0) when the entity value is null, as does CopyMode below.
        /// </summary>
        private AuditValidationModeEnum m_ValidationMode;
        private AuditValidationCpyMdEnum m_CopyMode;
        /// <summary>
        /// Stays DateTime.MinValue when the entity has no LastUpdated; nothing here stamps the
        /// current time.
        /// </summary>
        private DateTime m_LastUpdated;
        private bool m_IncludeWarnings;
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
        /// Initialise a new instance of an AuditValidationConfigDataObject class from
        /// an AuditValidationConfig object.
        /// </summary>
        /// <param name="copyFrom">AuditValidationConfig object to copy from.</param>
        public AuditValidationConfigDataObject( AuditValidationConfig copyFrom )
        {
            // Each guarded assignment below reads the entity property only after its IsNull flag
            // says a value exists.
            m_OBID = copyFrom.OBID;
						if ( !copyFrom.IsNull.Enabled)
								m_Enabled = copyFrom.Enabled;
																if ( !copyFrom.IsNull.ValidationRecipient)
								m_ValidationRecipient = copyFrom.ValidationRecipient;
																if ( !copyFrom.IsNull.AllowAutoAuthorisation)
								m_AllowAutoAuthorisation = copyFrom.AllowAutoAuthorisation;
																if ( !copyFrom.IsNull.DefaultFrequency)
								m_DefaultFrequency = copyFrom.DefaultFrequency;
																if ( !copyFrom.IsNull.UseDefaultValue)
								m_UseDefaultValue = copyFrom.UseDefaultValue;
																if ( !copyFrom.IsNull.ValidationMode)
								m_ValidationMode = copyFrom.ValidationMode;
																if ( !copyFrom.IsNull.CopyMode)
								m_CopyMode = copyFrom.CopyMode;
																if ( !copyFrom.IsNull.LastUpdated)
								m_LastUpdated = copyFrom.LastUpdated;
																if ( !copyFrom.IsNull.IncludeWarnings)
								m_IncludeWarnings = copyFrom.IncludeWarnings;
        }

        /// <summary>
        /// Required no-arg constructor
        /// </summary>
        public AuditValidationConfigDataObject() : base()
        {

        }

        #endregion

        #region CopyBack

        /// <summary>
        /// Copies the values back to the actual entity.
        /// </summary>
        /// <param name="copyTo">AuditValidationConfig to copy to.</param>
        public void CopyBack( AuditValidationConfig copyTo )
        {
					// The identifier goes back through OID.OBID and the nine settings follow
					// unconditionally, so defaults from unread fields overwrite whatever the
					// target held.
					copyTo.OID.OBID = m_OBID;
							copyTo.Enabled = m_Enabled;
								copyTo.ValidationRecipient = m_ValidationRecipient;
								copyTo.AllowAutoAuthorisation = m_AllowAutoAuthorisation;
								copyTo.DefaultFrequency = m_DefaultFrequency;
								copyTo.UseDefaultValue = m_UseDefaultValue;
								copyTo.ValidationMode = m_ValidationMode;
								copyTo.CopyMode = m_CopyMode;
								copyTo.LastUpdated = m_LastUpdated;
								copyTo.IncludeWarnings = m_IncludeWarnings;
        }

        #endregion

								/// <summary>
								/// Getters and setters below only pass values to and from the
								/// backing fields; changes reach the entity only when CopyBack is
								/// called.
								/// </summary>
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
							public string ValidationRecipient
						{
						get
						{
							return m_ValidationRecipient;
						}

						set
						{
							m_ValidationRecipient = value;
							
						}

						}
							public bool AllowAutoAuthorisation
						{
						get
						{
							return m_AllowAutoAuthorisation;
						}

						set
						{
							m_AllowAutoAuthorisation = value;
							
						}

						}
							public int DefaultFrequency
						{
						get
						{
							return m_DefaultFrequency;
						}

						set
						{
							m_DefaultFrequency = value;
							
						}

						}
							public bool UseDefaultValue
						{
						get
						{
							return m_UseDefaultValue;
						}

						set
						{
							m_UseDefaultValue = value;
							
						}

						}
							public AuditValidationModeEnum ValidationMode
						{
						get
						{
							return m_ValidationMode;
						}

						set
						{
							m_ValidationMode = value;
							
						}

						}
							public AuditValidationCpyMdEnum CopyMode
						{
						get
						{
							return m_CopyMode;
						}

						set
						{
							m_CopyMode = value;
							
						}

						}
							public DateTime LastUpdated
						{
						get
						{
							return m_LastUpdated;
						}

						set
						{
							m_LastUpdated = value;
							
						}

						}
							public bool IncludeWarnings
						{
						get
						{
							return m_IncludeWarnings;
						}

						set
						{
							m_IncludeWarnings = value;
							
						}

						}
				}
} 
