/*
 * Carries an AuditZone99Group, with a name, sequence number and deleted flag, across the wire,
 * reading non-null values from the entity in the constructor and writing every value and the OBID
 * back in CopyBack.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	#region Enums
	#endregion

    /// <summary>
    /// Definition for the AuditZone99GroupDataObject. Note that this class is
    /// marked as Serializable so that it can be moving across the wire by the
    /// transactional communication framework.
    /// </summary>
    [Serializable]
    public class AuditZone99GroupDataObject
    {
        #region Member Variables
        private System.Guid m_OBID = System.Guid.Empty;
        private string m_Name;
        /// <summary>
        /// Defaults to 0 when the entity has no sequence number; nothing here checks uniqueness or
        /// order among groups.
        /// </summary>
        private int m_SequenceNumber;
        /// <summary>
        /// A flag only: this class removes nothing, and a null IsDeleted on the entity arrives as
        /// false.
        /// </summary>
        private bool m_IsDeleted;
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
        /// Initialise a new instance of an AuditZone99GroupDataObject class from
        /// an AuditZone99Group object.
        /// </summary>
        /// <param name="copyFrom">AuditZone99Group object to copy from.</param>
        public AuditZone99GroupDataObject( AuditZone99Group copyFrom )
        {
            // The OBID always comes across; Name, SequenceNumber and IsDeleted each depend on
            // their own IsNull flag.
            m_OBID = copyFrom.OBID;
						if ( !copyFrom.IsNull.Name)
								m_Name = copyFrom.Name;
																if ( !copyFrom.IsNull.SequenceNumber)
								m_SequenceNumber = copyFrom.SequenceNumber;
																if ( !copyFrom.IsNull.IsDeleted)
								m_IsDeleted = copyFrom.IsDeleted;
        }

        /// <summary>
        /// Required no-arg constructor
        /// </summary>
        public AuditZone99GroupDataObject() : base()
        {

        }

        #endregion

        #region CopyBack

        /// <summary>
        /// Copies the values back to the actual entity.
        /// </summary>
        /// <param name="copyTo">AuditZone99Group to copy to.</param>
        public void CopyBack( AuditZone99Group copyTo )
        {
					// Unguarded writes mean a group copied in with a null name goes back with Name
					// null and, if its flag was null, IsDeleted false.
					copyTo.OID.OBID = m_OBID;
							copyTo.Name = m_Name;
								copyTo.SequenceNumber = m_SequenceNumber;
								copyTo.IsDeleted = m_IsDeleted;
        }

        #endregion

								/// <summary>
								/// Setters store values as given, with no trimming or empty-name
								/// check.
								/// </summary>
								public string Name
						{
						get
						{
							return m_Name;
						}

						set
						{
							m_Name = value;
							
						}

						}
							public int SequenceNumber
						{
						get
						{
							return m_SequenceNumber;
						}

						set
						{
							m_SequenceNumber = value;
							
						}

						}
							public bool IsDeleted
						{
						get
						{
							return m_IsDeleted;
						}

						set
						{
							m_IsDeleted = value;
							
						}

						}
				}
} 
