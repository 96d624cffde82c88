/*
 * Carries an AeeBusRole record in a serializable object: its group, role and status types, names,
 * contact data, login data and workload limit. The constructor reads the identifier and then each
 * of the seventeen fields whose IsNull flag is clear. CopyBack writes all seventeen and the
 * identifier onto a target record. Every private field here is part of the binary form that the
 * Serializable attribute produces.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AeeBusRoleDataObject
	{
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
		Guid m_OBID = Guid.Empty;
		
		/// <summary>
		/// When the source value is null, each enum field keeps the enum's zero value. The
		/// constructor never checks that value against the defined members.
		/// </summary>
		private AeeBusGroupTypeEnum m_AeeBusGroupType;
		private AeeBusRoleStatusEnum m_AeeBusRoleStatus;
		private AeeBusRoleTypeEnum m_AeeBusRoleType;
		private string m_Description;
		private string m_EasyOnlineID;
		private string m_Email;
		private string m_ExternalCode;
		private string m_Firstname;
		/// <summary>
		/// Stays 0 when the source count is null, and CopyBack writes that 0 back.
		/// </summary>
		private int m_IncorrectLoginCount;
		/// <summary>
		/// IsCoAdministrator and IsDefaultGroup become false when null on the source, which cannot
		/// be told apart from a stored false.
		/// </summary>
		private bool m_IsCoAdministrator;
		private bool m_IsDefaultGroup;
		private string m_Lastname;
		private string m_LegalRegNumber;
		private string m_Login_Name;
		/// <summary>
		/// Held as a plain int with no range check here, and 0 when the source value is null.
		/// </summary>
		private int m_MUAMaxWorkload;
		private string m_Password;
		/// <summary>
		/// Holds DateTime.MinValue when the source expiry is null, and CopyBack then writes that to
		/// the target as an actual date.
		/// </summary>
		private DateTime m_PasswordExpiry;
		
		/// <summary>
		/// Throws NullReferenceException on a null copyFrom. The identifier is copied
		/// unconditionally, and each other field only when the source does not mark it null.
		/// </summary>
		public AeeBusRoleDataObject(AeeBusRole copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.AeeBusGroupType)
				m_AeeBusGroupType = copyFrom.AeeBusGroupType;
			if (!copyFrom.IsNull.AeeBusRoleStatus)
				m_AeeBusRoleStatus = copyFrom.AeeBusRoleStatus;
			if (!copyFrom.IsNull.AeeBusRoleType)
				m_AeeBusRoleType = copyFrom.AeeBusRoleType;
			if (!copyFrom.IsNull.Description)
				m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.EasyOnlineID)
				m_EasyOnlineID = copyFrom.EasyOnlineID;
			if (!copyFrom.IsNull.Email)
				m_Email = copyFrom.Email;
			if (!copyFrom.IsNull.ExternalCode)
				m_ExternalCode = copyFrom.ExternalCode;
			if (!copyFrom.IsNull.Firstname)
				m_Firstname = copyFrom.Firstname;
			if (!copyFrom.IsNull.IncorrectLoginCount)
				m_IncorrectLoginCount = copyFrom.IncorrectLoginCount;
			if (!copyFrom.IsNull.IsCoAdministrator)
				m_IsCoAdministrator = copyFrom.IsCoAdministrator;
			if (!copyFrom.IsNull.IsDefaultGroup)
				m_IsDefaultGroup = copyFrom.IsDefaultGroup;
			if (!copyFrom.IsNull.Lastname)
				m_Lastname = copyFrom.Lastname;
			if (!copyFrom.IsNull.LegalRegNumber)
				m_LegalRegNumber = copyFrom.LegalRegNumber;
			if (!copyFrom.IsNull.Login_Name)
				m_Login_Name = copyFrom.Login_Name;
			if (!copyFrom.IsNull.MUAMaxWorkload)
				m_MUAMaxWorkload = copyFrom.MUAMaxWorkload;
			if (!copyFrom.IsNull.Password)
				m_Password = copyFrom.Password;
			if (!copyFrom.IsNull.PasswordExpiry)
				m_PasswordExpiry = copyFrom.PasswordExpiry;
		}
		
		/// <summary>
		/// Leaves every field at its default and OBID at Guid.Empty, for callers that fill the
		/// object through its properties before CopyBack.
		/// </summary>
		public AeeBusRoleDataObject()
		{
		}

		/// <summary>
		/// Writes all seventeen fields with no null tests. For example, a target that had an Email
		/// gets null there if the source Email was null when this object was built.
		/// </summary>
		public void CopyBack(AeeBusRole copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AeeBusGroupType = m_AeeBusGroupType;
			copyTo.AeeBusRoleStatus = m_AeeBusRoleStatus;
			copyTo.AeeBusRoleType = m_AeeBusRoleType;
			copyTo.Description = m_Description;
			copyTo.EasyOnlineID = m_EasyOnlineID;
			copyTo.Email = m_Email;
			copyTo.ExternalCode = m_ExternalCode;
			copyTo.Firstname = m_Firstname;
			copyTo.IncorrectLoginCount = m_IncorrectLoginCount;
			copyTo.IsCoAdministrator = m_IsCoAdministrator;
			copyTo.IsDefaultGroup = m_IsDefaultGroup;
			copyTo.Lastname = m_Lastname;
			copyTo.LegalRegNumber = m_LegalRegNumber;
			copyTo.Login_Name = m_Login_Name;
			copyTo.MUAMaxWorkload = m_MUAMaxWorkload;
			copyTo.Password = m_Password;
			copyTo.PasswordExpiry = m_PasswordExpiry;
		}

		public AeeBusGroupTypeEnum AeeBusGroupType
		{
			get
			{
				return m_AeeBusGroupType;
			}
			set
			{
				m_AeeBusGroupType = value;
			}
		}
		public AeeBusRoleStatusEnum AeeBusRoleStatus
		{
			get
			{
				return m_AeeBusRoleStatus;
			}
			set
			{
				m_AeeBusRoleStatus = value;
			}
		}
		public AeeBusRoleTypeEnum AeeBusRoleType
		{
			get
			{
				return m_AeeBusRoleType;
			}
			set
			{
				m_AeeBusRoleType = value;
			}
		}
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
		public string EasyOnlineID
		{
			get
			{
				return m_EasyOnlineID;
			}
			set
			{
				m_EasyOnlineID = value;
			}
		}
		public string Email
		{
			get
			{
				return m_Email;
			}
			set
			{
				m_Email = value;
			}
		}
		public string ExternalCode
		{
			get
			{
				return m_ExternalCode;
			}
			set
			{
				m_ExternalCode = value;
			}
		}
		public string Firstname
		{
			get
			{
				return m_Firstname;
			}
			set
			{
				m_Firstname = value;
			}
		}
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
		public bool IsCoAdministrator
		{
			get
			{
				return m_IsCoAdministrator;
			}
			set
			{
				m_IsCoAdministrator = value;
			}
		}
		public bool IsDefaultGroup
		{
			get
			{
				return m_IsDefaultGroup;
			}
			set
			{
				m_IsDefaultGroup = value;
			}
		}
		public string Lastname
		{
			get
			{
				return m_Lastname;
			}
			set
			{
				m_Lastname = value;
			}
		}
		public string LegalRegNumber
		{
			get
			{
				return m_LegalRegNumber;
			}
			set
			{
				m_LegalRegNumber = value;
			}
		}
		public string Login_Name
		{
			get
			{
				return m_Login_Name;
			}
			set
			{
				m_Login_Name = value;
			}
		}
		public int MUAMaxWorkload
		{
			get
			{
				return m_MUAMaxWorkload;
			}
			set
			{
				m_MUAMaxWorkload = value;
			}
		}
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
		public DateTime PasswordExpiry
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
	}
}
