/*
 * Carries a user notification's values (its foreign-key GUIDs, claim reference number and
 * notification type) in a serializable object and writes them back into a stored UserNotifications
 * record. The entity constructor always copies OBID and copies each other value only where the
 * entity's IsNull flag is false. CopyBack writes the identifier through OID.OBID and then all five
 * values, so values skipped by the constructor arrive in the target as Guid.Empty, null or the
 * enum's zero value.
 */
namespace Garvidor.Enterprise.Entities {
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	/// <summary>
	/// Class <see cref="UserNotificationsDataObject"/> provides a copying constructor and a CopyBack() method for serializing the class <see cref="UserNotifications"/>. 
	/// The constructor copies the <c>OBID</c> and all non-null properties of entity <c>copyFrom</c>.
	/// The <c>CopyBack()</c> method copies all data contained in the DataObject back into the entity, including <c>OBID</c>.
	/// </summary>
	[Serializable]
	public class UserNotificationsDataObject {
		
		#region implementation of OBID
		/// <summary>
		/// Stays Guid.Empty until set, which is also what CopyBack writes as the identifier for an
		/// object made with the parameterless constructor.
		/// </summary>
		private System.Guid m_OBID = System.Guid.Empty; 
		/// <summary>
		/// Gets or sets the OBID of the entity <c>UserNotifications</c>.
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
		/// Initializes a new instance of the class <see cref="UserNotificationsDataObject"/> from values contained in an <see cref="UserNotifications"/>.
		/// </summary>
		/// <param name="copyFrom"><see cref="UserNotifications"/> containing data to be copied.</param>
		public UserNotificationsDataObject(UserNotifications copyFrom) {
			// Read without an IsNull check; a null copyFrom throws NullReferenceException here.
			m_OBID = copyFrom.OBID;
			// A key marked null leaves its field as Guid.Empty, so after the copy a missing
			// Aeebusrole_Fk cannot be told apart from an empty one.
			if(!copyFrom.IsNull.Aeebusrole_Fk) m_Aeebusrole_Fk = copyFrom.Aeebusrole_Fk;
			if(!copyFrom.IsNull.Assessment_Fk) m_Assessment_Fk = copyFrom.Assessment_Fk;
			// The reference number stays null when IsNull marks it so.
			if(!copyFrom.IsNull.ClaimReferenceNumber) m_ClaimReferenceNumber = copyFrom.ClaimReferenceNumber;
			if(!copyFrom.IsNull.SecureCompany_Fk) m_SecureCompany_Fk = copyFrom.SecureCompany_Fk;
			if(!copyFrom.IsNull.UserNotificationType) m_UserNotificationType = copyFrom.UserNotificationType;
		}
		#endregion

		#region constructor from DataObject
		/// <summary>
		/// Initializes a new instance of the class <see cref="UserNotificationsDataObject"/>.
		/// </summary>
		public UserNotificationsDataObject() {}
		#endregion

		#region CopyBack into entity
		/// <summary>
		/// Copy all data back into entity <see cref="UserNotifications"/>.
		/// </summary>
		/// <param name="copyTo"><see cref="UserNotifications"/> receiving the data.</param>
		public void CopyBack(UserNotifications copyTo) {
			// A null copyTo throws NullReferenceException here, before any value is written.
			copyTo.OID.OBID = m_OBID;
			// Values are written without checks, so the target's keys are overwritten even when
			// the source had them null.
			copyTo.Aeebusrole_Fk = m_Aeebusrole_Fk;
			copyTo.Assessment_Fk = m_Assessment_Fk;
			copyTo.ClaimReferenceNumber = m_ClaimReferenceNumber;
			copyTo.SecureCompany_Fk = m_SecureCompany_Fk;
			copyTo.UserNotificationType = m_UserNotificationType;
		}
		#endregion

		#region properties
		private System.Guid   m_Aeebusrole_Fk;
		/// <summary>
		/// Gets or sets the DataObject value of Aeebusrole_Fk. 
		/// </summary>
		/// <returns>The DataObject value of Aeebusrole_Fk.</returns>
		public System.Guid Aeebusrole_Fk { 
			get { 
				return m_Aeebusrole_Fk; 
			} 
			set { 
				m_Aeebusrole_Fk = (System.Guid) value;
			} 
		}
		private System.Guid   m_Assessment_Fk;
		/// <summary>
		/// Gets or sets the DataObject value of Assessment_Fk. 
		/// </summary>
		/// <returns>The DataObject value of Assessment_Fk.</returns>
		public System.Guid Assessment_Fk { 
			get { 
				return m_Assessment_Fk; 
			} 
			set { 
				m_Assessment_Fk = (System.Guid) value;
			} 
		}
		private string   m_ClaimReferenceNumber;
		/// <summary>
		/// Gets or sets the DataObject value of ClaimReferenceNumber. 
		/// </summary>
		/// <returns>The DataObject value of ClaimReferenceNumber.</returns>
		public string ClaimReferenceNumber { 
			get { 
				return m_ClaimReferenceNumber; 
			} 
			set { 
				m_ClaimReferenceNumber = (string) value;
			} 
		}
		private System.Guid   m_SecureCompany_Fk;
		/// <summary>
		/// Gets or sets the DataObject value of SecureCompany_Fk. 
		/// </summary>
		/// <returns>The DataObject value of SecureCompany_Fk.</returns>
		public System.Guid SecureCompany_Fk { 
			get { 
				return m_SecureCompany_Fk; 
			} 
			set { 
				m_SecureCompany_Fk = (System.Guid) value;
			} 
		}
		/// <summary>
		/// Left at the zero value of NotificationTypeEnum when IsNull.UserNotificationType is true,
		/// and written back as that value.
		/// </summary>
		private NotificationTypeEnum   m_UserNotificationType;
		/// <summary>
		/// Gets or sets the DataObject value of UserNotificationType. 
		/// </summary>
		/// <returns>The DataObject value of UserNotificationType.</returns>
		public NotificationTypeEnum UserNotificationType { 
			get { 
				return m_UserNotificationType; 
			} 
			set { 
				// The cast matches the property type, so every setter in this class stores value
				// unchanged.
				m_UserNotificationType = (NotificationTypeEnum) value;
			} 
		}
		#endregion
	}
}
