/*
 * Moves an AuditTerminalMapping, a pair of inbound and alias terminal identifiers, across service
 * boundaries: the constructor copies the entity's non-null values into fields, and CopyBack writes
 * both identifiers and the OBID onto a target entity.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	#region Enums
	#endregion

    /// <summary>
    /// Definition for the AuditTerminalMappingDataObject. Note that this class is
    /// marked as Serializable so that it can be moving across the wire by the
    /// transactional communication framework.
    /// </summary>
    [Serializable]
    public class AuditTerminalMappingDataObject
    {
        #region Member Variables
        private System.Guid m_OBID = System.Guid.Empty;
        /// <summary>
        /// Both terminal ids are plain strings with no format or length check here; a null on the
        /// entity leaves them null.
        /// </summary>
        private string m_InboundTerminalId;
        private string m_AliasTerminalId;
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
        /// Initialise a new instance of an AuditTerminalMappingDataObject class from
        /// an AuditTerminalMapping object.
        /// </summary>
        /// <param name="copyFrom">AuditTerminalMapping object to copy from.</param>
        public AuditTerminalMappingDataObject( AuditTerminalMapping copyFrom )
        {
            // OBID is taken unconditionally; only the two ids depend on their IsNull flags.
            m_OBID = copyFrom.OBID;
						if ( !copyFrom.IsNull.InboundTerminalId)
								m_InboundTerminalId = copyFrom.InboundTerminalId;
																if ( !copyFrom.IsNull.AliasTerminalId)
								m_AliasTerminalId = copyFrom.AliasTerminalId;
        }

        /// <summary>
        /// Required no-arg constructor
        /// </summary>
        public AuditTerminalMappingDataObject() : base()
        {

        }

        #endregion

        #region CopyBack

        /// <summary>
        /// Copies the values back to the actual entity.
        /// </summary>
        /// <param name="copyTo">AuditTerminalMapping to copy to.</param>
        public void CopyBack( AuditTerminalMapping copyTo )
        {
					// Assigns both ids even when they are null, so an id that was null on the
					// source entity is written as null on the target instead of being skipped.
					copyTo.OID.OBID = m_OBID;
							copyTo.InboundTerminalId = m_InboundTerminalId;
								copyTo.AliasTerminalId = m_AliasTerminalId;
        }

        #endregion

								/// <summary>
								/// Setters store the value as given; nothing compares the inbound
								/// id with the alias.
								/// </summary>
								public string InboundTerminalId
						{
						get
						{
							return m_InboundTerminalId;
						}

						set
						{
							m_InboundTerminalId = value;
							
						}

						}
							public string AliasTerminalId
						{
						get
						{
							return m_AliasTerminalId;
						}

						set
						{
							m_AliasTerminalId = value;
							
						}

						}
				}
} 
