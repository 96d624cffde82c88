/*
 * Carries a SystemLicense record: its identity, the DateGranted, the NumberOfLicenses and the
 * System it covers. The constructor copies the values the entity does not mark null, and CopyBack
 * writes all three and the OBID back. Values pass through unchanged, and nothing here checks
 * NumberOfLicenses or DateGranted against any range.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts.Serialization;

	/// <summary>
	/// Summary of SystemLicenseDataObject.
	/// </summary>
	[Serializable]
	public class SystemLicenseDataObject
	{
		/// <summary>
		/// The global:: prefix is needed because this class declares a System property.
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


		private System.DateTime m_DateGranted;
		/// <summary>
		/// A null count on the entity reads as 0 here and a null DateGranted as DateTime.MinValue,
		/// and CopyBack then writes those values.
		/// </summary>
		private int m_NumberOfLicenses;
		private SystemEnum m_System;

		public SystemLicenseDataObject (SystemLicense copyFrom)
		{
			this.m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			if (!copyFrom.IsNull.DateGranted) this.m_DateGranted = copyFrom.DateGranted;
			if (!copyFrom.IsNull.NumberOfLicenses) this.m_NumberOfLicenses = copyFrom.NumberOfLicenses;
			if (!copyFrom.IsNull.System) this.m_System = copyFrom.System;
		}

		public SystemLicenseDataObject ()
		{
		}

		public void CopyBack(SystemLicense copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = this.m_OBID;
			copyTo.DateGranted = this.m_DateGranted;
			copyTo.NumberOfLicenses = this.m_NumberOfLicenses;
			copyTo.System = this.m_System;
		}


		public System.DateTime DateGranted
		{
			get
			{
				return this.m_DateGranted;
			}
			set
			{
				this.m_DateGranted = value;
			}
		}

		public int NumberOfLicenses
		{
			get
			{
				return this.m_NumberOfLicenses;
			}
			set
			{
				this.m_NumberOfLicenses = value;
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
