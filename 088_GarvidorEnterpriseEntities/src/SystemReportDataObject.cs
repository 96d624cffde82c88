/*
 * Carries a SystemReport record: its identity, a ReportCode and Description, header, body and
 * footer templates, the MinClientVersion and the System it belongs to. The constructor copies each
 * value the entity does not mark null, and CopyBack writes all seven and the OBID onto a target
 * entity. The templates and MinClientVersion are held as plain strings, and nothing here parses,
 * compares or fills them.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts.Serialization;

	/// <summary>
	/// Summary of SystemReportDataObject.
	/// </summary>
	[Serializable]
	public class SystemReportDataObject
	{
		/// <summary>
		/// global:: is needed because System also names a property of this class.
		/// </summary>
		private System.Guid m_OBID = global::System.Guid.Empty;

		public System.Guid OBID
		{
			get
			{
				return this.m_OBID;
			}
			set
			{
				this.m_OBID = value;
			}
		}


		private string m_BodyTemplate;
		private string m_Description;
		private string m_FooterTemplate;
		private string m_HeaderTemplate;
		/// <summary>
		/// Held as a plain string, so an ordinal text comparison sorts "10.0" before "9.0", because
		/// '1' precedes '9'.
		/// </summary>
		private string m_MinClientVersion;
		private string m_ReportCode;
		private SystemEnum m_System;

		/// <summary>
		/// Values are read one by one, each behind its own IsNull test. A null copyFrom throws
		/// NullReferenceException before any value is read.
		/// </summary>
		public SystemReportDataObject (SystemReport copyFrom)
		{
			this.m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			if (!copyFrom.IsNull.BodyTemplate) this.m_BodyTemplate = copyFrom.BodyTemplate;
			if (!copyFrom.IsNull.Description) this.m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.FooterTemplate) this.m_FooterTemplate = copyFrom.FooterTemplate;
			if (!copyFrom.IsNull.HeaderTemplate) this.m_HeaderTemplate = copyFrom.HeaderTemplate;
			if (!copyFrom.IsNull.MinClientVersion) this.m_MinClientVersion = copyFrom.MinClientVersion;
			if (!copyFrom.IsNull.ReportCode) this.m_ReportCode = copyFrom.ReportCode;
			if (!copyFrom.IsNull.System) this.m_System = copyFrom.System;
		}

		public SystemReportDataObject ()
		{
		}

		/// <summary>
		/// Templates are written back as they are, so a template left null here replaces the
		/// target's template with null.
		/// </summary>
		public void CopyBack(SystemReport copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = this.m_OBID;
			copyTo.BodyTemplate = this.m_BodyTemplate;
			copyTo.Description = this.m_Description;
			copyTo.FooterTemplate = this.m_FooterTemplate;
			copyTo.HeaderTemplate = this.m_HeaderTemplate;
			copyTo.MinClientVersion = this.m_MinClientVersion;
			copyTo.ReportCode = this.m_ReportCode;
			copyTo.System = this.m_System;
		}


		public string BodyTemplate
		{
			get
			{
				return this.m_BodyTemplate;
			}
			set
			{
				this.m_BodyTemplate = value;
			}
		}

		public string Description
		{
			get
			{
				return this.m_Description;
			}
			set
			{
				this.m_Description = value;
			}
		}

		public string FooterTemplate
		{
			get
			{
				return this.m_FooterTemplate;
			}
			set
			{
				this.m_FooterTemplate = value;
			}
		}

		public string HeaderTemplate
		{
			get
			{
				return this.m_HeaderTemplate;
			}
			set
			{
				this.m_HeaderTemplate = value;
			}
		}

		public string MinClientVersion
		{
			get
			{
				return this.m_MinClientVersion;
			}
			set
			{
				this.m_MinClientVersion = value;
			}
		}

		public string ReportCode
		{
			get
			{
				return this.m_ReportCode;
			}
			set
			{
				this.m_ReportCode = value;
			}
		}

		public SystemEnum System
		{
			get
			{
				return this.m_System;
			}
			set
			{
				this.m_System = value;
			}
		}


	}
}
