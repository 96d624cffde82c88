/*
 * Carries a user account's values in a serializable object and writes them back into a stored
 * UserModel. The entity constructor always copies OBID. It copies every other value only where the
 * entity's IsNull flag for it is false, so a value marked null leaves its field at the type
 * default: null for strings and Company, false for the flags, 0 for MaxWorkLoad, Guid.Empty for
 * the IDs and the zero member of each enum. CopyBack then writes every field into the target,
 * defaults included, setting the identifier through OID.OBID. The parameterless constructor starts
 * every field at those defaults, ready to be filled through the properties.
 */
namespace Garvidor.Enterprise.Entities {
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	/// <summary>
	/// Class <see cref="UserModelDataObject"/> provides a copying constructor and a CopyBack() method for serializing the class <see cref="UserModel"/>. 
	/// The constructor copies the <c>OBID</c> and all non-null properties of entity <c>copyFrom</c>.
	/// The <c>CopyBack()</c> method copies all data contained in the DataObject back into the entity, including <c>OBID</c>.
	/// </summary>
	[Serializable]
	public class UserModelDataObject {
		
		#region implementation of OBID
		/// <summary>
		/// Starts at Guid.Empty, so an object built with the parameterless constructor carries an
		/// empty identifier until OBID is set or the entity constructor runs.
		/// </summary>
		private System.Guid m_OBID = System.Guid.Empty; 
		/// <summary>
		/// Gets or sets the OBID of the entity <c>UserModel</c>.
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
		/// Initializes a new instance of the class <see cref="UserModelDataObject"/> from values contained in an <see cref="UserModel"/>.
		/// </summary>
		/// <param name="copyFrom"><see cref="UserModel"/> containing data to be copied.</param>
		public UserModelDataObject(UserModel copyFrom) {
			// The identifier is read from OBID without an IsNull check, so it is always copied; a
			// null copyFrom throws NullReferenceException here before any field is touched.
			m_OBID = copyFrom.OBID;
			// Each line copies one value only when IsNull reports it present; for example, with
			// IsNull.Email true, m_Email stays null and a later CopyBack writes null into Email.
			if(!copyFrom.IsNull.CanSeeUserFilters) m_CanSeeUserFilters = copyFrom.CanSeeUserFilters;
			if(!copyFrom.IsNull.Company) m_Company = copyFrom.Company;
			if(!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if(!copyFrom.IsNull.Email) m_Email = copyFrom.Email;
			if(!copyFrom.IsNull.Firstname) m_Firstname = copyFrom.Firstname;
			// A GroupID marked null leaves m_GroupID as Guid.Empty, which CopyBack then writes
			// back; TertminalID and UserID behave the same way.
			if(!copyFrom.IsNull.GroupID) m_GroupID = copyFrom.GroupID;
			if(!copyFrom.IsNull.GroupName) m_GroupName = copyFrom.GroupName;
			if(!copyFrom.IsNull.IsCoAdmin) m_IsCoAdmin = copyFrom.IsCoAdmin;
			if(!copyFrom.IsNull.Lastname) m_Lastname = copyFrom.Lastname;
			if(!copyFrom.IsNull.LoginName) m_LoginName = copyFrom.LoginName;
			// With IsNull.MaxWorkLoad true the field stays 0, and CopyBack writes 0 into the
			// target rather than leaving the value missing.
			if(!copyFrom.IsNull.MaxWorkLoad) m_MaxWorkLoad = copyFrom.MaxWorkLoad;
			if(!copyFrom.IsNull.PermissionList) m_PermissionList = copyFrom.PermissionList;
			if(!copyFrom.IsNull.Pwd) m_Pwd = copyFrom.Pwd;
			if(!copyFrom.IsNull.Status) m_Status = copyFrom.Status;
			if(!copyFrom.IsNull.StatusDescription) m_StatusDescription = copyFrom.StatusDescription;
			if(!copyFrom.IsNull.TertminalID) m_TertminalID = copyFrom.TertminalID;
			if(!copyFrom.IsNull.UserID) m_UserID = copyFrom.UserID;
			if(!copyFrom.IsNull.UserType) m_UserType = copyFrom.UserType;
		}
		#endregion

		#region constructor from DataObject
		/// <summary>
		/// Initializes a new instance of the class <see cref="UserModelDataObject"/>.
		/// </summary>
		public UserModelDataObject() {}
		#endregion

		#region CopyBack into entity
		/// <summary>
		/// Copy all data back into entity <see cref="UserModel"/>.
		/// </summary>
		/// <param name="copyTo"><see cref="UserModel"/> receiving the data.</param>
		public void CopyBack(UserModel copyTo) {
			// The identifier goes through copyTo.OID.OBID, while the constructor read it from
			// copyFrom.OBID; a null copyTo throws NullReferenceException here, before any value is
			// written.
			copyTo.OID.OBID = m_OBID;
			// Every value is written unconditionally, so values that were null in the source
			// entity reach the target as type defaults; copying entity A into entity B gives B A's
			// identifier, A's present values and defaults for the rest.
			copyTo.CanSeeUserFilters = m_CanSeeUserFilters;
			copyTo.Company = m_Company;
			copyTo.Description = m_Description;
			copyTo.Email = m_Email;
			copyTo.Firstname = m_Firstname;
			copyTo.GroupID = m_GroupID;
			copyTo.GroupName = m_GroupName;
			copyTo.IsCoAdmin = m_IsCoAdmin;
			copyTo.Lastname = m_Lastname;
			copyTo.LoginName = m_LoginName;
			copyTo.MaxWorkLoad = m_MaxWorkLoad;
			copyTo.PermissionList = m_PermissionList;
			copyTo.Pwd = m_Pwd;
			copyTo.Status = m_Status;
			copyTo.StatusDescription = m_StatusDescription;
			copyTo.TertminalID = m_TertminalID;
			copyTo.UserID = m_UserID;
			copyTo.UserType = m_UserType;
		}
		#endregion

		#region properties
		/// <summary>
		/// These private fields hold the copied values and are what [Serializable] serializes; the
		/// properties below only read and write them.
		/// </summary>
		private bool   m_CanSeeUserFilters;
		/// <summary>
		/// Gets or sets the DataObject value of CanSeeUserFilters. 
		/// </summary>
		/// <returns>The DataObject value of CanSeeUserFilters.</returns>
		public bool CanSeeUserFilters { 
			get { 
				return m_CanSeeUserFilters; 
			} 
			set { 
				// The cast matches the property type, so the setter stores value unchanged; the
				// same pattern holds for every setter below.
				m_CanSeeUserFilters = (bool) value;
			} 
		}
		/// <summary>
		/// Stays null when the entity marks Company null, and CopyBack then writes null into the
		/// target's Company.
		/// </summary>
		private CompanyModel   m_Company;
		/// <summary>
		/// Gets or sets the DataObject value of Company. 
		/// </summary>
		/// <returns>The DataObject value of Company.</returns>
		public CompanyModel Company { 
			get { 
				return m_Company; 
			} 
			set { 
				m_Company = (CompanyModel) value;
			} 
		}
		private string   m_Description;
		/// <summary>
		/// Gets or sets the DataObject value of Description. 
		/// </summary>
		/// <returns>The DataObject value of Description.</returns>
		public string Description { 
			get { 
				return m_Description; 
			} 
			set { 
				m_Description = (string) value;
			} 
		}
		private string   m_Email;
		/// <summary>
		/// Gets or sets the DataObject value of Email. 
		/// </summary>
		/// <returns>The DataObject value of Email.</returns>
		public string Email { 
			get { 
				return m_Email; 
			} 
			set { 
				m_Email = (string) value;
			} 
		}
		private string   m_Firstname;
		/// <summary>
		/// Gets or sets the DataObject value of Firstname. 
		/// </summary>
		/// <returns>The DataObject value of Firstname.</returns>
		public string Firstname { 
			get { 
				return m_Firstname; 
			} 
			set { 
				m_Firstname = (string) value;
			} 
		}
		private System.Guid   m_GroupID;
		/// <summary>
		/// Gets or sets the DataObject value of GroupID. 
		/// </summary>
		/// <returns>The DataObject value of GroupID.</returns>
		public System.Guid GroupID { 
			get { 
				return m_GroupID; 
			} 
			set { 
				m_GroupID = (System.Guid) value;
			} 
		}
		private string   m_GroupName;
		/// <summary>
		/// Gets or sets the DataObject value of GroupName. 
		/// </summary>
		/// <returns>The DataObject value of GroupName.</returns>
		public string GroupName { 
			get { 
				return m_GroupName; 
			} 
			set { 
				m_GroupName = (string) value;
			} 
		}
		/// <summary>
		/// Defaults to false, so an IsCoAdmin that was null in the entity and one that was false
		/// look alike here, and both reach the target as false.
		/// </summary>
		private bool   m_IsCoAdmin;
		/// <summary>
		/// Gets or sets the DataObject value of IsCoAdmin. 
		/// </summary>
		/// <returns>The DataObject value of IsCoAdmin.</returns>
		public bool IsCoAdmin { 
			get { 
				return m_IsCoAdmin; 
			} 
			set { 
				m_IsCoAdmin = (bool) value;
			} 
		}
		private string   m_Lastname;
		/// <summary>
		/// Gets or sets the DataObject value of Lastname. 
		/// </summary>
		/// <returns>The DataObject value of Lastname.</returns>
		public string Lastname { 
			get { 
				return m_Lastname; 
			} 
			set { 
				m_Lastname = (string) value;
			} 
		}
		private string   m_LoginName;
		/// <summary>
		/// Gets or sets the DataObject value of LoginName. 
		/// </summary>
		/// <returns>The DataObject value of LoginName.</returns>
		public string LoginName { 
			get { 
				return m_LoginName; 
			} 
			set { 
				m_LoginName = (string) value;
			} 
		}
		private int   m_MaxWorkLoad;
		/// <summary>
		/// Gets or sets the DataObject value of MaxWorkLoad. 
		/// </summary>
		/// <returns>The DataObject value of MaxWorkLoad.</returns>
		public int MaxWorkLoad { 
			get { 
				return m_MaxWorkLoad; 
			} 
			set { 
				m_MaxWorkLoad = (int) value;
			} 
		}
		private string   m_PermissionList;
		/// <summary>
		/// Gets or sets the DataObject value of PermissionList. 
		/// </summary>
		/// <returns>The DataObject value of PermissionList.</returns>
		public string PermissionList { 
			get { 
				return m_PermissionList; 
			} 
			set { 
				m_PermissionList = (string) value;
			} 
		}
		private string   m_Pwd;
		/// <summary>
		/// Gets or sets the DataObject value of Pwd. 
		/// </summary>
		/// <returns>The DataObject value of Pwd.</returns>
		public string Pwd { 
			get { 
				return m_Pwd; 
			} 
			set { 
				m_Pwd = (string) value;
			} 
		}
		/// <summary>
		/// Left at its enum's zero value when IsNull.Status is true, and that zero value is what
		/// CopyBack writes back; UserType behaves the same way.
		/// </summary>
		private AeeBusRoleStatusEnum   m_Status;
		/// <summary>
		/// Gets or sets the DataObject value of Status. 
		/// </summary>
		/// <returns>The DataObject value of Status.</returns>
		public AeeBusRoleStatusEnum Status { 
			get { 
				return m_Status; 
			} 
			set { 
				m_Status = (AeeBusRoleStatusEnum) value;
			} 
		}
		private string   m_StatusDescription;
		/// <summary>
		/// Gets or sets the DataObject value of StatusDescription. 
		/// </summary>
		/// <returns>The DataObject value of StatusDescription.</returns>
		public string StatusDescription { 
			get { 
				return m_StatusDescription; 
			} 
			set { 
				m_StatusDescription = (string) value;
			} 
		}
		private System.Guid   m_TertminalID;
		/// <summary>
		/// Gets or sets the DataObject value of TertminalID. 
		/// </summary>
		/// <returns>The DataObject value of TertminalID.</returns>
		public System.Guid TertminalID { 
			get { 
				return m_TertminalID; 
			} 
			set { 
				m_TertminalID = (System.Guid) value;
			} 
		}
		private System.Guid   m_UserID;
		/// <summary>
		/// Gets or sets the DataObject value of UserID. 
		/// </summary>
		/// <returns>The DataObject value of UserID.</returns>
		public System.Guid UserID { 
			get { 
				return m_UserID; 
			} 
			set { 
				m_UserID = (System.Guid) value;
			} 
		}
		private AeeBusRoleTypeEnum   m_UserType;
		/// <summary>
		/// Gets or sets the DataObject value of UserType. 
		/// </summary>
		/// <returns>The DataObject value of UserType.</returns>
		public AeeBusRoleTypeEnum UserType { 
			get { 
				return m_UserType; 
			} 
			set { 
				m_UserType = (AeeBusRoleTypeEnum) value;
			} 
		}
		#endregion
	}
}
