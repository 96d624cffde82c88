/*
 * Carries a StandardFilterSetDefaults record's identity, company type and default flag in a
 * serializable object. The constructor reads from the entity and skips each value the entity marks
 * null, while CopyBack writes every value, the identity included, onto another entity. The two
 * directions are independent, so the object can be built, edited through its properties and copied
 * back in any order.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts.Serialization;

	/// <summary>
	/// Summary of StandardFilterSetDefaultsDataObject.
	/// </summary>
	[Serializable]
	public class StandardFilterSetDefaultsDataObject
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


		private CompanyTypeEnum m_CompanyType;
		private bool m_DefaultForCompanyType;

		/// <summary>
		/// A null copyFrom throws NullReferenceException on the OBID read. A null CompanyType
		/// leaves the zero value of the enum, and a null DefaultForCompanyType leaves false.
		/// </summary>
		public StandardFilterSetDefaultsDataObject (StandardFilterSetDefaults copyFrom)
		{
			this.m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			if (!copyFrom.IsNull.CompanyType) this.m_CompanyType = copyFrom.CompanyType;
			if (!copyFrom.IsNull.DefaultForCompanyType) this.m_DefaultForCompanyType = copyFrom.DefaultForCompanyType;
		}

		public StandardFilterSetDefaultsDataObject ()
		{
		}

		public void CopyBack(StandardFilterSetDefaults copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = this.m_OBID;
			copyTo.CompanyType = this.m_CompanyType;
			copyTo.DefaultForCompanyType = this.m_DefaultForCompanyType;
		}


		public CompanyTypeEnum CompanyType
		{
			get
			{
				return this.m_CompanyType;
			}
			set
			{
				this.m_CompanyType = value;
			}
		}

		public bool DefaultForCompanyType
		{
			get
			{
				return this.m_DefaultForCompanyType;
			}
			set
			{
				this.m_DefaultForCompanyType = value;
			}
		}


	}
}
