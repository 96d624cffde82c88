/*
 * Holds one licence record for a company: an application name, who changed it, a count and a start
 * date, each a typed value in the inherited Attributes collection under the nested Attribute
 * constants. It is the other end of the CompanyLicense association declared on CompanyDefinition.
 * As in the other entities here, its IsNull companion is built only after the attributes are
 * registered.
 */
using System;
using System.Web;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// The association name matches the one on CompanyDefinition, with the last flag false here and
	/// true there.
	/// </summary>
	[Serializable()]
	[PersistenceInfo("OBID", "COMLIC")]
	[Association("CompanyLicense", "CompanyDefinition", 1, AggregationType.Shared, false)]
	public class CompanyLicense : DocumentEntity
	{
		private CompanyLicenseIsNull m_IsNull;

		public CompanyLicenseIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			// Both strings are registered with 100, and the count and date with 0.
			AddAttributeInfo(CompanyLicense.Attribute.ApplicationName, 100, typeof (string));
			AddAttributeInfo(CompanyLicense.Attribute.ChangedBy, 100, typeof (string));
			AddAttributeInfo(CompanyLicense.Attribute.LicenseCount, 0, typeof (int));
			AddAttributeInfo(CompanyLicense.Attribute.ValidFrom, 0, typeof (DateTime));
		}

		public CompanyLicense() 
		{
			InitialiseAttributes();
			m_IsNull = new CompanyLicenseIsNull(Attributes);
		}

		public string ApplicationName
		{
			get
			{
				return Attributes[CompanyLicense.Attribute.ApplicationName].Value as string;
			}
			set
			{
				Attributes[CompanyLicense.Attribute.ApplicationName].Value = value;
			}
		}

		public string ChangedBy
		{
			get
			{
				return Attributes[CompanyLicense.Attribute.ChangedBy].Value as string;
			}
			set
			{
				Attributes[CompanyLicense.Attribute.ChangedBy].Value = value;
			}
		}

		public int LicenseCount
		{
			get
			{
				return (int)Attributes[CompanyLicense.Attribute.LicenseCount].Value;
			}
			set
			{
				Attributes[CompanyLicense.Attribute.LicenseCount].Value = value;
			}
		}

		public DateTime ValidFrom
		{
			get
			{
				// Unboxes the stored value, so a null or non-DateTime value makes the cast throw;
				// LicenseCount does the same for int.
				return (DateTime)Attributes[CompanyLicense.Attribute.ValidFrom].Value;
			}
			set
			{
				Attributes[CompanyLicense.Attribute.ValidFrom].Value = value;
			}
		}

		public static class Attribute
		{
			public const string ApplicationName = "ApplicationName";
			public const string ChangedBy = "ChangedBy";
			public const string LicenseCount = "LicenseCount";
			public const string ValidFrom = "ValidFrom";
		}
	}
}
