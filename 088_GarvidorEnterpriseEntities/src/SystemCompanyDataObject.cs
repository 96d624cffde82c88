/*
 * Carries a SystemCompany record's identity and its Date_Change value. The constructor copies
 * Date_Change only when the entity does not mark it null, and CopyBack writes it and the OBID back
 * without any check.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts.Serialization;

	/// <summary>
	/// Summary of SystemCompanyDataObject.
	/// </summary>
	[Serializable]
	public class SystemCompanyDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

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


		private System.DateTime m_Date_Change;

		public SystemCompanyDataObject (SystemCompany copyFrom)
		{
			this.m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			// When this line is skipped, Date_Change stays at DateTime.MinValue, and CopyBack
			// later writes that value rather than a null.
			if (!copyFrom.IsNull.Date_Change) this.m_Date_Change = copyFrom.Date_Change;
		}

		public SystemCompanyDataObject ()
		{
		}

		public void CopyBack(SystemCompany copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = this.m_OBID;
			copyTo.Date_Change = this.m_Date_Change;
		}


		public System.DateTime Date_Change
		{
			get
			{
				return this.m_Date_Change;
			}
			set
			{
				this.m_Date_Change = value;
			}
		}


	}
}
