/*
 * Persisted license entry for one application, stored through the base entity's named attribute
 * collection. Its class-level association points back to a single CompanyDefinition, the
 * counterpart of that class's CompanyLicense list.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	[AssociationAttribute("CompanyLicense", "CompanyDefinition", 1, AggregationType.Composite, false)]
	[PersistenceInfo("OBID", "COMLIC")]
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
			base.AddAttributeInfo("ApplicationName", 100, typeof(string));
			base.AddAttributeInfo("ChangedBy", 100, typeof(string));
			base.AddAttributeInfo("LicenseCount", 0, typeof(int));
			base.AddAttributeInfo("ValidFrom", 0, typeof(DateTime));
		}

		public CompanyLicense()
		{
			// Registers the four attributes before the IsNull helper is built over the same
			// collection.
			InitialiseAttributes();
			m_IsNull = new CompanyLicenseIsNull(base.Attributes);
		}

		public string ApplicationName
		{ 
			get { return base.Attributes["ApplicationName"].Value as string;}
			set { base.Attributes["ApplicationName"].Value = value; }
		}

		public string ChangedBy
		{ 
			get { return base.Attributes["ChangedBy"].Value as string;}
			set { base.Attributes["ChangedBy"].Value = value; }
		}

		public int LicenseCount
		{ 
			// Unboxing cast: it throws when the stored value is null or not an int.
			get { return (int)base.Attributes["LicenseCount"].Value;}
			set { base.Attributes["LicenseCount"].Value = value; }
		}

		public DateTime ValidFrom
		{ 
			// It throws when the stored value is null or of another type, since DateTime is a
			// value type.
			get { return (DateTime)base.Attributes["ValidFrom"].Value;}
			set { base.Attributes["ValidFrom"].Value = value; }
		}

		public static class Attribute
		{
			/// <summary>
			/// These strings must stay identical to the keys used in InitialiseAttributes and in
			/// the property accessors.
			/// </summary>
			public const string ApplicationName = "ApplicationName";
			public const string ChangedBy = "ChangedBy";
			public const string LicenseCount = "LicenseCount";
			public const string ValidFrom = "ValidFrom";
		}
	}
}
