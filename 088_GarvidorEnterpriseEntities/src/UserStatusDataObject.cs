/*
 * Carries a user status text and its identifier in a serializable object and writes both back into
 * a stored UserStatus. The entity constructor always copies OBID and copies Status only when
 * IsNull.Status is false; CopyBack writes both unconditionally.
 */
namespace Garvidor.Enterprise.Entities {
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	/// <summary>
	/// Class <see cref="UserStatusDataObject"/> provides a copying constructor and a CopyBack() method for serializing the class <see cref="UserStatus"/>. 
	/// The constructor copies the <c>OBID</c> and all non-null properties of entity <c>copyFrom</c>.
	/// The <c>CopyBack()</c> method copies all data contained in the DataObject back into the entity, including <c>OBID</c>.
	/// </summary>
	[Serializable]
	public class UserStatusDataObject {
		
		#region implementation of OBID
		/// <summary>
		/// Stays Guid.Empty until assigned.
		/// </summary>
		private System.Guid m_OBID = System.Guid.Empty; 
		/// <summary>
		/// Gets or sets the OBID of the entity <c>UserStatus</c>.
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
		/// Initializes a new instance of the class <see cref="UserStatusDataObject"/> from values contained in an <see cref="UserStatus"/>.
		/// </summary>
		/// <param name="copyFrom"><see cref="UserStatus"/> containing data to be copied.</param>
		public UserStatusDataObject(UserStatus copyFrom) {
			// A null copyFrom throws NullReferenceException here.
			m_OBID = copyFrom.OBID;
			// A status marked null leaves m_Status null, so CopyBack writes null into the target's
			// Status.
			if(!copyFrom.IsNull.Status) m_Status = copyFrom.Status;
		}
		#endregion

		#region constructor from DataObject
		/// <summary>
		/// Initializes a new instance of the class <see cref="UserStatusDataObject"/>.
		/// </summary>
		public UserStatusDataObject() {}
		#endregion

		#region CopyBack into entity
		/// <summary>
		/// Copy all data back into entity <see cref="UserStatus"/>.
		/// </summary>
		/// <param name="copyTo"><see cref="UserStatus"/> receiving the data.</param>
		public void CopyBack(UserStatus copyTo) {
			// The identifier is written through OID.OBID before Status; a null copyTo throws here.
			copyTo.OID.OBID = m_OBID;
			copyTo.Status = m_Status;
		}
		#endregion

		#region properties
		/// <summary>
		/// Holds the status as plain text, unlike UserModelDataObject, whose Status is an
		/// AeeBusRoleStatusEnum.
		/// </summary>
		private string   m_Status;
		/// <summary>
		/// Gets or sets the DataObject value of Status. 
		/// </summary>
		/// <returns>The DataObject value of Status.</returns>
		public string Status { 
			get { 
				return m_Status; 
			} 
			set { 
				// The cast matches the property type and stores value unchanged.
				m_Status = (string) value;
			} 
		}
		#endregion
	}
}
