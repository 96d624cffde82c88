/*
 * Carries a Recovery record's comments, company name, two dates and two flags as a serializable
 * object. The copying constructor takes each attribute only when the entity's IsNull flag is
 * false. CopyBack writes every field and the identifier onto a target entity, so skipped
 * attributes go back out as defaults.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	[Serializable()]
	public class RecoveryDataObject
	{
		/// <summary>
		/// The object identifier
		/// </summary>
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Creates a new RecoveryDataObject based on an existing Recovery.
		/// </summary>
		/// <param name="copyFrom">Recovery to copy attribute values from.</param>
		public RecoveryDataObject(Recovery copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// Comments and CompanyName stay null when null in the source, and CopyBack assigns
			// null back rather than an empty string.
			if(!copyFrom.IsNull.Comments) m_Comments = copyFrom.Comments;
			if(!copyFrom.IsNull.CompanyName) m_CompanyName = copyFrom.CompanyName;
			// Both dates fall back to DateTime.MinValue when null in the source, and this object
			// cannot tell that case from a real MinValue.
			if(!copyFrom.IsNull.CrashSiteRecoveryDate) m_CrashSiteRecoveryDate = copyFrom.CrashSiteRecoveryDate;
			if(!copyFrom.IsNull.RecoveryDate) m_RecoveryDate = copyFrom.RecoveryDate;
			// RecoveryFromCrashSite and RecoveryNeeded stay false when null. Nothing links the
			// crash-site flag to CrashSiteRecoveryDate, so either one can be set without the
			// other.
			if(!copyFrom.IsNull.RecoveryFromCrashSite) m_RecoveryFromCrashSite = copyFrom.RecoveryFromCrashSite;
			if(!copyFrom.IsNull.RecoveryNeeded) m_RecoveryNeeded = copyFrom.RecoveryNeeded;
		}
		private string m_Comments;
		private string m_CompanyName;
		private System.DateTime m_CrashSiteRecoveryDate;
		private System.DateTime m_RecoveryDate;
		private bool m_RecoveryFromCrashSite;
		private bool m_RecoveryNeeded;

		/// <summary>
		/// Creates a new RecoveryDataObject
		/// </summary>
		public RecoveryDataObject()
		{
		}

		/// <summary>
		/// Copies the attribute data in this RecoveryDataObject back to another Recovery.
		/// </summary>
		/// <param name="copyTo">Recovery to copy attribute values to.</param>
		public void CopyBack(Recovery copyTo)
		{
			// Every field is assigned with no IsNull check, so a source with a null RecoveryDate
			// yields a target whose RecoveryDate is DateTime.MinValue.
			copyTo.OID.OBID = m_OBID;
			copyTo.Comments = m_Comments;
			copyTo.CompanyName = m_CompanyName;
			copyTo.CrashSiteRecoveryDate = m_CrashSiteRecoveryDate;
			copyTo.RecoveryDate = m_RecoveryDate;
			copyTo.RecoveryFromCrashSite = m_RecoveryFromCrashSite;
			copyTo.RecoveryNeeded = m_RecoveryNeeded;
		}

		public string Comments
		{
			get { return m_Comments; }
			set { m_Comments = value; }
		}
		public string CompanyName
		{
			get { return m_CompanyName; }
			set { m_CompanyName = value; }
		}
		public System.DateTime CrashSiteRecoveryDate
		{
			get { return m_CrashSiteRecoveryDate; }
			set { m_CrashSiteRecoveryDate = value; }
		}
		public System.DateTime RecoveryDate
		{
			get { return m_RecoveryDate; }
			set { m_RecoveryDate = value; }
		}
		public bool RecoveryFromCrashSite
		{
			get { return m_RecoveryFromCrashSite; }
			set { m_RecoveryFromCrashSite = value; }
		}
		public bool RecoveryNeeded
		{
			get { return m_RecoveryNeeded; }
			set { m_RecoveryNeeded = value; }
		}
	}
}
