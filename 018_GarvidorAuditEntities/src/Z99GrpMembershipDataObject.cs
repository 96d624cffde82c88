/*
 * Carries only the OBID of a Z99GrpMembership across service boundaries: the constructor takes it
 * from the entity and CopyBack writes it back through OID, with no other state.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	#region Enums
	#endregion

    /// <summary>
    /// Definition for the Z99GrpMembershipDataObject. Note that this class is
    /// marked as Serializable so that it can be moving across the wire by the
    /// transactional communication framework.
    /// </summary>
    [Serializable]
    public class Z99GrpMembershipDataObject
    {
        #region Member Variables
        /// <summary>
        /// The whole state of this object; it stays Guid.Empty when built with the no-arg
        /// constructor, and CopyBack then writes Guid.Empty.
        /// </summary>
        private System.Guid m_OBID = System.Guid.Empty;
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
        /// Initialise a new instance of an Z99GrpMembershipDataObject class from
        /// an Z99GrpMembership object.
        /// </summary>
        /// <param name="copyFrom">Z99GrpMembership object to copy from.</param>
        public Z99GrpMembershipDataObject( Z99GrpMembership copyFrom )
        {
            // The identifier is the only value read, with no IsNull check.
            m_OBID = copyFrom.OBID;
        }

        /// <summary>
        /// Required no-arg constructor
        /// </summary>
        public Z99GrpMembershipDataObject() : base()
        {

        }

        #endregion

        #region CopyBack

        /// <summary>
        /// Copies the values back to the actual entity.
        /// </summary>
        /// <param name="copyTo">Z99GrpMembership to copy to.</param>
        public void CopyBack( Z99GrpMembership copyTo )
        {
					// Writes the stored identifier onto the target even when it is Guid.Empty.
					copyTo.OID.OBID = m_OBID;
        }

        #endregion

				}
} 
