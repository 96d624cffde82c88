/*
 * Serializable copies of user entities for moving them between layers. UserDefinitionDataObject
 * mirrors a user account: identity and contact fields; approval, lockout and online flags; counts
 * and start times for failed password and answer attempts; activity dates; and the password
 * question, answer and password. Its constructor takes each field only when the entity's IsNull
 * flag for it is false. CopyBack writes every field back unconditionally, so unset fields reach
 * the entity as defaults. UserGroupMembershipDataObject carries only the identifier.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	#region UserDefinitionDataObject	
	/// <summary>
	/// Plain holder for a UserDefinition. Every property is a direct field accessor that stores
	/// values exactly as given.
	/// </summary>
	[Serializable]
	public class UserDefinitionDataObject
	{
		private string m_CompanyCode;
		private DateTime m_CreationDate;
		private string m_Description;
		private string m_EMail;
		private int m_FailedPwdAnsCount;
		private DateTime m_FailedPwdAnsStart;
		private int m_FailedPwdCount;
		private DateTime m_FailedPwdWindowStart;
		private string m_FirstName;
		private bool m_IsApproved;
		private bool m_IsLockedOut;
		private bool m_IsOnline;
		private DateTime m_LastActivityDate;
		private DateTime m_LastLockedOutDate;
		private DateTime m_LastLoginDate;
		private string m_LastName;
		private DateTime m_LastPasswordChangedDate;
		private string m_LoginName;
		private string m_Password;
		private string m_PasswordAnswer;
		private string m_PasswordQuestion;
		private AccessStatusEnum m_Status;
		/// <summary>
		/// Starts as Guid.Empty, which is also what a default-constructed object sends back through
		/// CopyBack unless OBID is set.
		/// </summary>
		private Guid m_OBID = Guid.Empty;

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Copies twenty-two fields, each guarded by its own IsNull flag. For a user whose
		/// LastLockedOutDate was never set, m_LastLockedOutDate remains DateTime.MinValue, and
		/// IsLockedOut, if also unset, remains false.
		/// </summary>
		public UserDefinitionDataObject(UserDefinition copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (copyFrom.IsNull.CompanyCode == false)				m_CompanyCode = copyFrom.CompanyCode;
			if (copyFrom.IsNull.CreationDate == false)				m_CreationDate = copyFrom.CreationDate;
			if (copyFrom.IsNull.Description == false)				m_Description = copyFrom.Description;
			if (copyFrom.IsNull.EMail == false)				m_EMail = copyFrom.EMail;
			if (copyFrom.IsNull.FailedPwdAnsCount == false)				m_FailedPwdAnsCount = copyFrom.FailedPwdAnsCount;
			if (copyFrom.IsNull.FailedPwdAnsStart == false)				m_FailedPwdAnsStart = copyFrom.FailedPwdAnsStart;
			if (copyFrom.IsNull.FailedPwdCount == false)				m_FailedPwdCount = copyFrom.FailedPwdCount;
			if (copyFrom.IsNull.FailedPwdWindowStart == false)				m_FailedPwdWindowStart = copyFrom.FailedPwdWindowStart;
			if (copyFrom.IsNull.FirstName == false)				m_FirstName = copyFrom.FirstName;
			if (copyFrom.IsNull.IsApproved == false)				m_IsApproved = copyFrom.IsApproved;
			if (copyFrom.IsNull.IsLockedOut == false)				m_IsLockedOut = copyFrom.IsLockedOut;
			if (copyFrom.IsNull.IsOnline == false)				m_IsOnline = copyFrom.IsOnline;
			if (copyFrom.IsNull.LastActivityDate == false)				m_LastActivityDate = copyFrom.LastActivityDate;
			if (copyFrom.IsNull.LastLockedOutDate == false)				m_LastLockedOutDate = copyFrom.LastLockedOutDate;
			if (copyFrom.IsNull.LastLoginDate == false)				m_LastLoginDate = copyFrom.LastLoginDate;
			if (copyFrom.IsNull.LastName == false)				m_LastName = copyFrom.LastName;
			if (copyFrom.IsNull.LastPasswordChangedDate == false)				m_LastPasswordChangedDate = copyFrom.LastPasswordChangedDate;
			if (copyFrom.IsNull.LoginName == false)				m_LoginName = copyFrom.LoginName;
			if (copyFrom.IsNull.Password == false)				m_Password = copyFrom.Password;
			if (copyFrom.IsNull.PasswordAnswer == false)				m_PasswordAnswer = copyFrom.PasswordAnswer;
			if (copyFrom.IsNull.PasswordQuestion == false)				m_PasswordQuestion = copyFrom.PasswordQuestion;
			if (copyFrom.IsNull.Status == false)				m_Status = copyFrom.Status;
		}
	
		/// <summary>
		/// Leaves all fields at defaults: strings are null, counts are 0, flags are false, dates
		/// are DateTime.MinValue and Status is the enum's zero value.
		/// </summary>
		public UserDefinitionDataObject()
		{
		}
		
		/// <summary>
		/// Overwrites the OID identifier and all twenty-two fields on the target. The target's
		/// previous values, including counters such as FailedPwdCount, are replaced even when this
		/// object holds only defaults.
		/// </summary>
		public void CopyBack(UserDefinition copyTo)										
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.CompanyCode = m_CompanyCode;
			copyTo.CreationDate = m_CreationDate;
			copyTo.Description = m_Description;
			copyTo.EMail = m_EMail;
			copyTo.FailedPwdAnsCount = m_FailedPwdAnsCount;
			copyTo.FailedPwdAnsStart = m_FailedPwdAnsStart;
			copyTo.FailedPwdCount = m_FailedPwdCount;
			copyTo.FailedPwdWindowStart = m_FailedPwdWindowStart;
			copyTo.FirstName = m_FirstName;
			copyTo.IsApproved = m_IsApproved;
			copyTo.IsLockedOut = m_IsLockedOut;
			copyTo.IsOnline = m_IsOnline;
			copyTo.LastActivityDate = m_LastActivityDate;
			copyTo.LastLockedOutDate = m_LastLockedOutDate;
			copyTo.LastLoginDate = m_LastLoginDate;
			copyTo.LastName = m_LastName;
			copyTo.LastPasswordChangedDate = m_LastPasswordChangedDate;
			copyTo.LoginName = m_LoginName;
			copyTo.Password = m_Password;
			copyTo.PasswordAnswer = m_PasswordAnswer;
			copyTo.PasswordQuestion = m_PasswordQuestion;
			copyTo.Status = m_Status;
		}
		
		public string CompanyCode
		{
			get { return m_CompanyCode; }
			set { m_CompanyCode = value; }
		}
		
		public DateTime CreationDate
		{
			get { return m_CreationDate; }
			set { m_CreationDate = value; }
		}
		
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}
		
		public string EMail
		{
			get { return m_EMail; }
			set { m_EMail = value; }
		}
		
		/// <summary>
		/// Stored independently of FailedPwdAnsStart, so setting one leaves the other unchanged.
		/// </summary>
		public int FailedPwdAnsCount
		{
			get { return m_FailedPwdAnsCount; }
			set { m_FailedPwdAnsCount = value; }
		}
		
		public DateTime FailedPwdAnsStart
		{
			get { return m_FailedPwdAnsStart; }
			set { m_FailedPwdAnsStart = value; }
		}
		
		/// <summary>
		/// Stored independently of FailedPwdWindowStart, so changing one does not reset the other.
		/// </summary>
		public int FailedPwdCount
		{
			get { return m_FailedPwdCount; }
			set { m_FailedPwdCount = value; }
		}
		
		public DateTime FailedPwdWindowStart
		{
			get { return m_FailedPwdWindowStart; }
			set { m_FailedPwdWindowStart = value; }
		}
		
		public string FirstName
		{
			get { return m_FirstName; }
			set { m_FirstName = value; }
		}
		
		public bool IsApproved
		{
			get { return m_IsApproved; }
			set { m_IsApproved = value; }
		}
		
		public bool IsLockedOut
		{
			get { return m_IsLockedOut; }
			set { m_IsLockedOut = value; }
		}
		
		public bool IsOnline
		{
			get { return m_IsOnline; }
			set { m_IsOnline = value; }
		}
		
		/// <summary>
		/// Dates pass through as given, with their DateTimeKind unchanged.
		/// </summary>
		public DateTime LastActivityDate
		{
			get { return m_LastActivityDate; }
			set { m_LastActivityDate = value; }
		}
		
		public DateTime LastLockedOutDate
		{
			get { return m_LastLockedOutDate; }
			set { m_LastLockedOutDate = value; }
		}
		
		public DateTime LastLoginDate
		{
			get { return m_LastLoginDate; }
			set { m_LastLoginDate = value; }
		}
		
		public string LastName
		{
			get { return m_LastName; }
			set { m_LastName = value; }
		}
		
		public DateTime LastPasswordChangedDate
		{
			get { return m_LastPasswordChangedDate; }
			set { m_LastPasswordChangedDate = value; }
		}
		
		public string LoginName
		{
			get { return m_LoginName; }
			set { m_LoginName = value; }
		}
		
		/// <summary>
		/// Holds whatever string the entity supplied, and it is passed along and written back
		/// unchanged.
		/// </summary>
		public string Password
		{
			get { return m_Password; }
			set { m_Password = value; }
		}
		
		public string PasswordAnswer
		{
			get { return m_PasswordAnswer; }
			set { m_PasswordAnswer = value; }
		}
		
		public string PasswordQuestion
		{
			get { return m_PasswordQuestion; }
			set { m_PasswordQuestion = value; }
		}
		
		public AccessStatusEnum Status
		{
			get { return m_Status; }
			set { m_Status = value; }
		}
	}
	#endregion
	
	#region UserGroupMembershipDataObject
	/// <summary>
	/// Carries only the membership's identifier, and no other data travels with it.
	/// </summary>
	[Serializable]
	public class UserGroupMembershipDataObject
	{
		private Guid m_OBID = Guid.Empty;

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// OBID is read directly from the entity. No IsNull check applies because no other fields
		/// are copied.
		/// </summary>
		public UserGroupMembershipDataObject(UserGroupMembership copyFrom)
		{
			m_OBID = copyFrom.OBID;
		}
	
		public UserGroupMembershipDataObject()
		{
		}
		
		/// <summary>
		/// Only the OID identifier on the target is changed.
		/// </summary>
		public void CopyBack(UserGroupMembership copyTo)										
		{
			copyTo.OID.OBID = m_OBID;
		}
	}
	#endregion
}
