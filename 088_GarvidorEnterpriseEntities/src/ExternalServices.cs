/*
 * The ExternalServices entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "EXTERN", "LEGACY_NET")]
	public class ExternalServices : DocumentEntity
	{
		private ExternalServicesIsNull m_IsNull;
		public ExternalServicesIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Domain", 0, typeof(string));
			AddAttributeInfo("Pwd", 0, typeof(string));
			AddAttributeInfo("ServiceCode", 0, typeof(string));
			AddAttributeInfo("ServiceDescription", 0, typeof(string));
			AddAttributeInfo("Url", 0, typeof(string));
			AddAttributeInfo("Usr", 0, typeof(string));
		}

		public ExternalServices()
		{
			InitialiseAttributes();
			m_IsNull = new ExternalServicesIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
			public const string Domain = "Domain";
			public const string Pwd = "Pwd";
			public const string ServiceCode = "ServiceCode";
			public const string ServiceDescription = "ServiceDescription";
			public const string Url = "Url";
			public const string Usr = "Usr";
		}

		public string Domain
		{
			get { return Attributes["Domain"].Value as string; }
			set { Attributes["Domain"].Value = value; }
		}

		public string Pwd
		{
			get { return Attributes["Pwd"].Value as string; }
			set { Attributes["Pwd"].Value = value; }
		}

		public string ServiceCode
		{
			get { return Attributes["ServiceCode"].Value as string; }
			set { Attributes["ServiceCode"].Value = value; }
		}

		public string ServiceDescription
		{
			get { return Attributes["ServiceDescription"].Value as string; }
			set { Attributes["ServiceDescription"].Value = value; }
		}

		public string Url
		{
			get { return Attributes["Url"].Value as string; }
			set { Attributes["Url"].Value = value; }
		}

		public string Usr
		{
			get { return Attributes["Usr"].Value as string; }
			set { Attributes["Usr"].Value = value; }
		}
	}
}
