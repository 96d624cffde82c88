/*
 * Carries one AeeBusRoleAudit entry in a serializable object: its users, assessment number,
 * component code, description, details, entry date and system. The constructor reads the
 * identifier and each field whose IsNull flag is clear, and CopyBack writes all of them onto a
 * target entry. A field that was null on the source is written back as its default, so a missing
 * EntryDate arrives as DateTime.MinValue.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AeeBusRoleAuditDataObject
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
		
		private string m_AEUser;
		private string m_AssessmentNumber;
		private string m_ComponentCode;
		private string m_Description;
		private string m_Details;
		private DateTime m_EntryDate;
		/// <summary>
		/// Takes the enum's zero value when the source System is null.
		/// </summary>
		private SystemEnum m_System;
		private string m_WinUser;
		
		/// <summary>
		/// Throws NullReferenceException when copyFrom is null. Otherwise it copies OBID and each
		/// of the eight audit fields not flagged null.
		/// </summary>
		public AeeBusRoleAuditDataObject(AeeBusRoleAudit copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.AEUser)
				m_AEUser = copyFrom.AEUser;
			if (!copyFrom.IsNull.AssessmentNumber)
				m_AssessmentNumber = copyFrom.AssessmentNumber;
			if (!copyFrom.IsNull.ComponentCode)
				m_ComponentCode = copyFrom.ComponentCode;
			if (!copyFrom.IsNull.Description)
				m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.Details)
				m_Details = copyFrom.Details;
			if (!copyFrom.IsNull.EntryDate)
				m_EntryDate = copyFrom.EntryDate;
			if (!copyFrom.IsNull.System)
				m_System = copyFrom.System;
			if (!copyFrom.IsNull.WinUser)
				m_WinUser = copyFrom.WinUser;
		}
		
		/// <summary>
		/// Leaves every field at its default, with OBID at Guid.Empty.
		/// </summary>
		public AeeBusRoleAuditDataObject()
		{
		}

		/// <summary>
		/// Assigns all eight fields and the identifier with no null tests, replacing every value
		/// copyTo held.
		/// </summary>
		public void CopyBack(AeeBusRoleAudit copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AEUser = m_AEUser;
			copyTo.AssessmentNumber = m_AssessmentNumber;
			copyTo.ComponentCode = m_ComponentCode;
			copyTo.Description = m_Description;
			copyTo.Details = m_Details;
			copyTo.EntryDate = m_EntryDate;
			copyTo.System = m_System;
			copyTo.WinUser = m_WinUser;
		}

		public string AEUser
		{
			get
			{
				return m_AEUser;
			}
			set
			{
				m_AEUser = value;
			}
		}
		public string AssessmentNumber
		{
			get
			{
				return m_AssessmentNumber;
			}
			set
			{
				m_AssessmentNumber = value;
			}
		}
		public string ComponentCode
		{
			get
			{
				return m_ComponentCode;
			}
			set
			{
				m_ComponentCode = value;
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
		public string Details
		{
			get
			{
				return m_Details;
			}
			set
			{
				m_Details = value;
			}
		}
		public DateTime EntryDate
		{
			get
			{
				return m_EntryDate;
			}
			set
			{
				m_EntryDate = value;
			}
		}
		public SystemEnum System
		{
			get
			{
				return m_System;
			}
			set
			{
				m_System = value;
			}
		}
		public string WinUser
		{
			get
			{
				return m_WinUser;
			}
			set
			{
				m_WinUser = value;
			}
		}
	}
}
