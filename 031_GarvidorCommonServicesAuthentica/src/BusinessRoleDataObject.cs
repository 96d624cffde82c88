using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// Serializable BusinessRole class. Use it to transfer an Entity through the network.
	/// </summary>
	/// <pattern>Data Transfer Object</pattern>
	[Serializable]
	public class BusinessRoleDataObject
	{
		#region Constructors
		
		/// <summary>
		/// Constructor. Converts a BusinessRole into an BusinessRoleDataObject.
		/// </summary>
		/// <param name="copyFrom">The instance to copy data from.</param>
		public BusinessRoleDataObject(BusinessRole copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.CompanyCode) 
				m_CompanyCode = copyFrom.CompanyCode;
			if (!copyFrom.IsNull.Description) 
				m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.EMail) 
				m_EMail = copyFrom.EMail;
			if (!copyFrom.IsNull.EncryptedAuthToken) 
				m_EncryptedAuthToken = copyFrom.EncryptedAuthToken;
			if (!copyFrom.IsNull.FirstName) 
				m_FirstName = copyFrom.FirstName;
			if (!copyFrom.IsNull.FullPath) 
				m_FullPath = copyFrom.FullPath;
			if (!copyFrom.IsNull.IncorrectLoginCount) 
				m_IncorrectLoginCount = copyFrom.IncorrectLoginCount;
			if (!copyFrom.IsNull.IsLocked) 
				m_IsLocked = copyFrom.IsLocked;
			if (!copyFrom.IsNull.LastName) 
				m_LastName = copyFrom.LastName;
			if (!copyFrom.IsNull.LoginName) 
				m_LoginName = copyFrom.LoginName;
			if (!copyFrom.IsNull.Password) 
				m_Password = copyFrom.Password;
			if (!copyFrom.IsNull.PasswordChangedDate) 
				m_PasswordChangedDate = copyFrom.PasswordChangedDate;
			if (!copyFrom.IsNull.PasswordExpiry) 
				m_PasswordExpiry = copyFrom.PasswordExpiry;
			if (!copyFrom.IsNull.RoleType) 
				m_RoleType = copyFrom.RoleType;
			if (!copyFrom.IsNull.Status) 
				m_Status = copyFrom.Status;
		}
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public BusinessRoleDataObject() {}
		
		#endregion
		
		#region Methods

		/// <summary>
		/// Copy back BusinessRoleDataObject into BusinessRole property values.
		/// </summary>
		/// <param name="copyTo">the instance to copy back to</param>
		public void CopyBack(BusinessRole copyTo) 
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.CompanyCode = m_CompanyCode;
			copyTo.Description = m_Description;
			copyTo.EMail = m_EMail;
			copyTo.EncryptedAuthToken = m_EncryptedAuthToken;
			copyTo.FirstName = m_FirstName;
			copyTo.FullPath = m_FullPath;
			copyTo.IncorrectLoginCount = m_IncorrectLoginCount;
			copyTo.IsLocked = m_IsLocked;
			copyTo.LastName = m_LastName;
			copyTo.LoginName = m_LoginName;
			copyTo.Password = m_Password;
			copyTo.PasswordChangedDate = m_PasswordChangedDate;
			copyTo.PasswordExpiry = m_PasswordExpiry;
			copyTo.RoleType = m_RoleType;
			copyTo.Status = m_Status;
		}
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets or sets an object identifier: the Entity's unique identifier (primary key).
		/// </summary>
		public Guid OBID 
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
		/// <summary>
		/// The backing field for OBID.
		/// </summary>
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Gets or sets the CompanyCode to value. Associated with the CompanyCode attribute.
		/// </summary>
		public string CompanyCode 
		{
			get 
			{
				return m_CompanyCode;
			}
			set 
			{
				m_CompanyCode = value;
			}
		}
		private string m_CompanyCode;
		/// <summary>
		/// Gets or sets the Description to value. Associated with the Description attribute.
		/// </summary>
		public string Description 
		{
			get 
			{
				return m_Description;
			}
			set 
			{
				m_Description = value;
			}
		}
		private string m_Description;
		/// <summary>
		/// Gets or sets the EMail to value. Associated with the EMail attribute.
		/// </summary>
		public string EMail 
		{
			get 
			{
				return m_EMail;
			}
			set 
			{
				m_EMail = value;
			}
		}
		private string m_EMail;
		/// <summary>
		/// Gets or sets the EncryptedAuthToken to value. Associated with the EncryptedAuthToken attribute.
		/// </summary>
		public string EncryptedAuthToken 
		{
			get 
			{
				return m_EncryptedAuthToken;
			}
			set 
			{
				m_EncryptedAuthToken = value;
			}
		}
		private string m_EncryptedAuthToken;
		/// <summary>
		/// Gets or sets the FirstName to value. Associated with the FirstName attribute.
		/// </summary>
		public string FirstName 
		{
			get 
			{
				return m_FirstName;
			}
			set 
			{
				m_FirstName = value;
			}
		}
		private string m_FirstName;
		/// <summary>
		/// Gets or sets the FullPath to value. Associated with the FullPath attribute.
		/// </summary>
		public string FullPath 
		{
			get 
			{
				return m_FullPath;
			}
			set 
			{
				m_FullPath = value;
			}
		}
		private string m_FullPath;
		/// <summary>
		/// Gets or sets the IncorrectLoginCount to value. Associated with the IncorrectLoginCount attribute.
		/// </summary>
		public int IncorrectLoginCount 
		{
			get 
			{
				return m_IncorrectLoginCount;
			}
			set 
			{
				m_IncorrectLoginCount = value;
			}
		}
		private int m_IncorrectLoginCount;
		/// <summary>
		/// Gets or sets the IsLocked to value. Associated with the IsLocked attribute.
		/// </summary>
		public bool IsLocked 
		{
			get 
			{
				return m_IsLocked;
			}
			set 
			{
				m_IsLocked = value;
			}
		}
		private bool m_IsLocked;
		/// <summary>
		/// Gets or sets the LastName to value. Associated with the LastName attribute.
		/// </summary>
		public string LastName 
		{
			get 
			{
				return m_LastName;
			}
			set 
			{
				m_LastName = value;
			}
		}
		private string m_LastName;
		/// <summary>
		/// Gets or sets the LoginName to value. Associated with the LoginName attribute.
		/// </summary>
		public string LoginName 
		{
			get 
			{
				return m_LoginName;
			}
			set 
			{
				m_LoginName = value;
			}
		}
		private string m_LoginName;
		/// <summary>
		/// Gets or sets the Password to value. Associated with the Password attribute.
		/// </summary>
		public string Password 
		{
			get 
			{
				return m_Password;
			}
			set 
			{
				m_Password = value;
			}
		}
		private string m_Password;
		/// <summary>
		/// Gets or sets the PasswordChangedDate to value. Associated with the PasswordChangedDate attribute.
		/// </summary>
		public System.DateTime PasswordChangedDate 
		{
			get 
			{
				return m_PasswordChangedDate;
			}
			set 
			{
				m_PasswordChangedDate = value;
			}
		}
		private System.DateTime m_PasswordChangedDate;
		/// <summary>
		/// Gets or sets the PasswordExpiry to value. Associated with the PasswordExpiry attribute.
		/// </summary>
		public System.DateTime PasswordExpiry 
		{
			get 
			{
				return m_PasswordExpiry;
			}
			set 
			{
				m_PasswordExpiry = value;
			}
		}
		private System.DateTime m_PasswordExpiry;
		/// <summary>
		/// Gets or sets the RoleType to value. Associated with the RoleType attribute.
		/// </summary>
		public BusinessRoleTypeEnum RoleType 
		{
			get 
			{
				return m_RoleType;
			}
			set 
			{
				m_RoleType = value;
			}
		}
		private BusinessRoleTypeEnum m_RoleType;
		/// <summary>
		/// Gets or sets the Status to value. Associated with the Status attribute.
		/// </summary>
		public AccessStatusEnum Status 
		{
			get 
			{
				return m_Status;
			}
			set 
			{
				m_Status = value;
			}
		}
		private AccessStatusEnum m_Status;
		#endregion
	}
}
