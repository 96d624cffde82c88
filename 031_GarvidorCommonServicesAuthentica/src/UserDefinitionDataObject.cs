/*
 * Carries a UserDefinition's identifier and scalar attributes in plain private fields of a class
 * marked Serializable. The copy constructor reads from a UserDefinition and takes each attribute
 * only when its IsNull flag is false. CopyBack then writes every field onto a target entity with
 * no checks. As a result, a round trip turns a null attribute into the default of its field type,
 * and no associations, such as the company link, are carried at all. The parameterless constructor
 * and the setters let a caller fill the object by hand before calling CopyBack.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class UserDefinitionDataObject
	{
		#region attributes

		/// <summary>
		/// Stays Guid.Empty until the copy constructor or this setter assigns it.
		/// </summary>
		public Guid OBID { get { return m_OBID; } set { m_OBID = value; } }
		private Guid m_OBID = Guid.Empty;

		private String m_CompanyCode;
		private DateTime m_CreationDate;
		private String m_Description;
		private String m_EMail;
		/// <summary>
		/// Value-type fields such as this count, the DateTime fields and the Boolean flags cannot
		/// hold null. An attribute skipped by the copy constructor therefore leaves 0,
		/// default(DateTime) or false here.
		/// </summary>
		private Int32 m_FailedPwdAnsCount;
		/// <summary>
		/// FailedPwdAnsStart and FailedPwdWindowStart sit beside the two failure counts. All four
		/// move between entity and object independently, each with its own IsNull check in the copy
		/// constructor.
		/// </summary>
		private DateTime m_FailedPwdAnsStart;
		private Int32 m_FailedPwdCount;
		private DateTime m_FailedPwdWindowStart;
		private String m_FirstName;
		private Boolean m_IsApproved;
		private Boolean m_IsLockedOut;
		private Boolean m_IsOnline;
		private DateTime m_LastActivityDate;
		private DateTime m_LastLockedOutDate;
		private DateTime m_LastLoginDate;
		private String m_LastName;
		private DateTime m_LastPasswordChangedDate;
		private String m_LoginName;
		private String m_Password;
		private String m_PasswordAnswer;
		private String m_PasswordQuestion;
		/// <summary>
		/// A skipped Status leaves default(AccessStatusEnum), whose numeric value is 0.
		/// </summary>
		private AccessStatusEnum m_Status;

		#endregion

		#region construction

		/// <summary>
		/// A null copyFrom throws on the first member access. Every attribute line follows the same
		/// rule: for example, if IsNull.LastLoginDate is true the field keeps default(DateTime),
		/// and if IsNull.EMail is true m_EMail stays null.
		/// </summary>
		public UserDefinitionDataObject(UserDefinition copyFrom)
		{
			// OBID is copied without a null check. It is read through the OBID property here,
			// while CopyBack writes it through OID.OBID.
			m_OBID = copyFrom.OBID; // single attribute
			// CompanyCode is not declared in UserDefinition itself, so it and most of the
			// attributes below come from the base class. The UserDefinitionIsNull helper exposes
			// flags for them as well.
			if (!copyFrom.IsNull.CompanyCode) m_CompanyCode = copyFrom.CompanyCode;
			if (!copyFrom.IsNull.CreationDate) m_CreationDate = copyFrom.CreationDate;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.EMail) m_EMail = copyFrom.EMail;
			if (!copyFrom.IsNull.FailedPwdAnsCount) m_FailedPwdAnsCount = copyFrom.FailedPwdAnsCount;
			if (!copyFrom.IsNull.FailedPwdAnsStart) m_FailedPwdAnsStart = copyFrom.FailedPwdAnsStart;
			if (!copyFrom.IsNull.FailedPwdCount) m_FailedPwdCount = copyFrom.FailedPwdCount;
			if (!copyFrom.IsNull.FailedPwdWindowStart) m_FailedPwdWindowStart = copyFrom.FailedPwdWindowStart;
			if (!copyFrom.IsNull.FirstName) m_FirstName = copyFrom.FirstName;
			if (!copyFrom.IsNull.IsApproved) m_IsApproved = copyFrom.IsApproved;
			if (!copyFrom.IsNull.IsLockedOut) m_IsLockedOut = copyFrom.IsLockedOut;
			if (!copyFrom.IsNull.IsOnline) m_IsOnline = copyFrom.IsOnline;
			if (!copyFrom.IsNull.LastActivityDate) m_LastActivityDate = copyFrom.LastActivityDate;
			if (!copyFrom.IsNull.LastLockedOutDate) m_LastLockedOutDate = copyFrom.LastLockedOutDate;
			if (!copyFrom.IsNull.LastLoginDate) m_LastLoginDate = copyFrom.LastLoginDate;
			if (!copyFrom.IsNull.LastName) m_LastName = copyFrom.LastName;
			if (!copyFrom.IsNull.LastPasswordChangedDate) m_LastPasswordChangedDate = copyFrom.LastPasswordChangedDate;
			if (!copyFrom.IsNull.LoginName) m_LoginName = copyFrom.LoginName;
			// The password string is copied exactly as the entity returns it; this class applies
			// no transformation.
			if (!copyFrom.IsNull.Password) m_Password = copyFrom.Password;
			if (!copyFrom.IsNull.PasswordAnswer) m_PasswordAnswer = copyFrom.PasswordAnswer;
			if (!copyFrom.IsNull.PasswordQuestion) m_PasswordQuestion = copyFrom.PasswordQuestion;
			if (!copyFrom.IsNull.Status) m_Status = copyFrom.Status;
		}

		/// <summary>
		/// Leaves OBID as Guid.Empty and every other field at its type default. A caller can fill
		/// the fields through the setters before calling CopyBack.
		/// </summary>
		public UserDefinitionDataObject()
		{
		}

		#endregion

		#region public methods

		/// <summary>
		/// Writes all 23 values with no IsNull checks, so a field left at its default overwrites
		/// the target's attribute, and a null copyTo throws. Example: a source whose FailedPwdCount
		/// was null gives a data object holding 0, and CopyBack then assigns 0 to
		/// copyTo.FailedPwdCount; a null string field is assigned as null.
		/// </summary>
		public void CopyBack(UserDefinition copyTo)
		{
			// The identifier is set through OID.OBID, so the target takes this object's OBID,
			// which is Guid.Empty if nothing assigned it.
			copyTo.OID.OBID = m_OBID; // single attribute
			copyTo.CompanyCode = m_CompanyCode;
			// A skipped date arrives here as default(DateTime), not as null, because the field
			// type cannot carry null.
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

		#endregion

		#region Accessor methods

		#region Method CompanyCode

		/// <summary>
		/// Access and set the m_CompanyCode member
		/// </summary>
		public String CompanyCode
		{
			// This is plain field access with no validation, and the same holds for every accessor
			// in this region.
			get
			{
				return m_CompanyCode;
			}
			set
			{
				m_CompanyCode = value;
			}
		}

		#endregion // Method CompanyCode

		#region Method CreationDate

		/// <summary>
		/// Access and set the m_CreationDate member
		/// </summary>
		public DateTime CreationDate
		{
			get
			{
				return m_CreationDate;
			}
			set
			{
				m_CreationDate = value;
			}
		}

		#endregion // Method CreationDate

		#region Method Description

		/// <summary>
		/// Access and set the m_Description member
		/// </summary>
		public String Description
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

		#endregion // Method Description

		#region Method EMail

		/// <summary>
		/// Access and set the m_EMail member
		/// </summary>
		public String EMail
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

		#endregion // Method EMail

		#region Method FailedPwdAnsCount

		/// <summary>
		/// Access and set the m_FailedPwdAnsCount member
		/// </summary>
		public Int32 FailedPwdAnsCount
		{
			get
			{
				return m_FailedPwdAnsCount;
			}
			set
			{
				m_FailedPwdAnsCount = value;
			}
		}

		#endregion // Method FailedPwdAnsCount

		#region Method FailedPwdAnsStart

		/// <summary>
		/// Access and set the m_FailedPwdAnsStart member
		/// </summary>
		public DateTime FailedPwdAnsStart
		{
			get
			{
				return m_FailedPwdAnsStart;
			}
			set
			{
				m_FailedPwdAnsStart = value;
			}
		}

		#endregion // Method FailedPwdAnsStart

		#region Method FailedPwdCount

		/// <summary>
		/// Access and set the m_FailedPwdCount member
		/// </summary>
		public Int32 FailedPwdCount
		{
			get
			{
				return m_FailedPwdCount;
			}
			set
			{
				m_FailedPwdCount = value;
			}
		}

		#endregion // Method FailedPwdCount

		#region Method FailedPwdWindowStart

		/// <summary>
		/// Access and set the m_FailedPwdWindowStart member
		/// </summary>
		public DateTime FailedPwdWindowStart
		{
			get
			{
				return m_FailedPwdWindowStart;
			}
			set
			{
				m_FailedPwdWindowStart = value;
			}
		}

		#endregion // Method FailedPwdWindowStart

		#region Method FirstName

		/// <summary>
		/// Access and set the m_FirstName member
		/// </summary>
		public String FirstName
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

		#endregion // Method FirstName

		#region Method IsApproved

		/// <summary>
		/// Access and set the m_IsApproved member
		/// </summary>
		public Boolean IsApproved
		{
			get
			{
				return m_IsApproved;
			}
			set
			{
				m_IsApproved = value;
			}
		}

		#endregion // Method IsApproved

		#region Method IsLockedOut

		/// <summary>
		/// Access and set the m_IsLockedOut member
		/// </summary>
		public Boolean IsLockedOut
		{
			get
			{
				return m_IsLockedOut;
			}
			set
			{
				m_IsLockedOut = value;
			}
		}

		#endregion // Method IsLockedOut

		#region Method IsOnline

		/// <summary>
		/// Access and set the m_IsOnline member
		/// </summary>
		public Boolean IsOnline
		{
			get
			{
				return m_IsOnline;
			}
			set
			{
				m_IsOnline = value;
			}
		}

		#endregion // Method IsOnline

		#region Method LastActivityDate

		/// <summary>
		/// Access and set the m_LastActivityDate member
		/// </summary>
		public DateTime LastActivityDate
		{
			get
			{
				return m_LastActivityDate;
			}
			set
			{
				m_LastActivityDate = value;
			}
		}

		#endregion // Method LastActivityDate

		#region Method LastLockedOutDate

		/// <summary>
		/// Access and set the m_LastLockedOutDate member
		/// </summary>
		public DateTime LastLockedOutDate
		{
			get
			{
				return m_LastLockedOutDate;
			}
			set
			{
				m_LastLockedOutDate = value;
			}
		}

		#endregion // Method LastLockedOutDate

		#region Method LastLoginDate

		/// <summary>
		/// Access and set the m_LastLoginDate member
		/// </summary>
		public DateTime LastLoginDate
		{
			get
			{
				return m_LastLoginDate;
			}
			set
			{
				m_LastLoginDate = value;
			}
		}

		#endregion // Method LastLoginDate

		#region Method LastName

		/// <summary>
		/// Access and set the m_LastName member
		/// </summary>
		public String LastName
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

		#endregion // Method LastName

		#region Method LastPasswordChangedDate

		/// <summary>
		/// Access and set the m_LastPasswordChangedDate member
		/// </summary>
		public DateTime LastPasswordChangedDate
		{
			get
			{
				return m_LastPasswordChangedDate;
			}
			set
			{
				m_LastPasswordChangedDate = value;
			}
		}

		#endregion // Method LastPasswordChangedDate

		#region Method LoginName

		/// <summary>
		/// Access and set the m_LoginName member
		/// </summary>
		public String LoginName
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

		#endregion // Method LoginName

		#region Method Password

		/// <summary>
		/// Access and set the m_Password member
		/// </summary>
		public String Password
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

		#endregion // Method Password

		#region Method PasswordAnswer

		/// <summary>
		/// Access and set the m_PasswordAnswer member
		/// </summary>
		public String PasswordAnswer
		{
			get
			{
				return m_PasswordAnswer;
			}
			set
			{
				m_PasswordAnswer = value;
			}
		}

		#endregion // Method PasswordAnswer

		#region Method PasswordQuestion

		/// <summary>
		/// Access and set the m_PasswordQuestion member
		/// </summary>
		public String PasswordQuestion
		{
			get
			{
				return m_PasswordQuestion;
			}
			set
			{
				m_PasswordQuestion = value;
			}
		}

		#endregion // Method PasswordQuestion

		#region Method Status

		/// <summary>
		/// Access and set the m_Status member
		/// </summary>
		public AccessStatusEnum Status
		{
			get
			{
				return m_Status;
			}
			// Any AccessStatusEnum value, defined member or not, is stored as given and later
			// passed to the entity by CopyBack.
			set
			{
				m_Status = value;
			}
		}

		#endregion // Method Status

		#endregion // Accessor methods
	}
}
