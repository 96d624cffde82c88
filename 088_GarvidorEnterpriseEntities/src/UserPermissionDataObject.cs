/*
 * Carries a user permission's identifier and permission type in a serializable object and writes
 * both back into a stored UserPermission. The entity constructor always copies OBID and copies
 * PermissionType only when IsNull.PermissionType is false; CopyBack writes both unconditionally.
 */
namespace Garvidor.Enterprise.Entities {
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	/// <summary>
	/// Class <see cref="UserPermissionDataObject"/> provides a copying constructor and a CopyBack() method for serializing the class <see cref="UserPermission"/>. 
	/// The constructor copies the <c>OBID</c> and all non-null properties of entity <c>copyFrom</c>.
	/// The <c>CopyBack()</c> method copies all data contained in the DataObject back into the entity, including <c>OBID</c>.
	/// </summary>
	[Serializable]
	public class UserPermissionDataObject {
		
		#region implementation of OBID
		/// <summary>
		/// Stays Guid.Empty until the entity constructor or the OBID setter assigns it.
		/// </summary>
		private System.Guid m_OBID = System.Guid.Empty; 
		/// <summary>
		/// Gets or sets the OBID of the entity <c>UserPermission</c>.
		/// </summary>
		public System.Guid OBID {
			get {
				return m_OBID;
			}
			set {
				m_OBID = value;
			}
		}
		#endregion 

		#region constructor from entity
		/// <summary>
		/// Initializes a new instance of the class <see cref="UserPermissionDataObject"/> from values contained in an <see cref="UserPermission"/>.
		/// </summary>
		/// <param name="copyFrom"><see cref="UserPermission"/> containing data to be copied.</param>
		public UserPermissionDataObject(UserPermission copyFrom) {
			// A null copyFrom throws NullReferenceException here.
			m_OBID = copyFrom.OBID;
			// When the entity marks the type null, m_PermissionType keeps PermissionTypeEnum's
			// zero value, and CopyBack later writes that value rather than leaving the target's
			// type null.
			if(!copyFrom.IsNull.PermissionType) m_PermissionType = copyFrom.PermissionType;
		}
		#endregion

		#region constructor from DataObject
		/// <summary>
		/// Initializes a new instance of the class <see cref="UserPermissionDataObject"/>.
		/// </summary>
		public UserPermissionDataObject() {}
		#endregion

		#region CopyBack into entity
		/// <summary>
		/// Copy all data back into entity <see cref="UserPermission"/>.
		/// </summary>
		/// <param name="copyTo"><see cref="UserPermission"/> receiving the data.</param>
		public void CopyBack(UserPermission copyTo) {
			// The identifier is written through OID.OBID; a null copyTo throws here, before
			// PermissionType is written.
			copyTo.OID.OBID = m_OBID;
			copyTo.PermissionType = m_PermissionType;
		}
		#endregion

		#region properties
		/// <summary>
		/// Serialized with the object; the setter's cast matches the type and changes nothing.
		/// </summary>
		private PermissionTypeEnum   m_PermissionType;
		/// <summary>
		/// Gets or sets the DataObject value of PermissionType. 
		/// </summary>
		/// <returns>The DataObject value of PermissionType.</returns>
		public PermissionTypeEnum PermissionType { 
			get { 
				return m_PermissionType; 
			} 
			set { 
				m_PermissionType = (PermissionTypeEnum) value;
			} 
		}
		#endregion
	}
}
