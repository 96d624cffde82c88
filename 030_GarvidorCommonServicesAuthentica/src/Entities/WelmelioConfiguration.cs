/*
 * Holds the portal link settings as five string attributes and owns a single RssFeed through the
 * RssFeed association. Attribute values live in the inherited Attributes collection keyed by the
 * nested Attribute constants, and the feed lives in the inherited Associated collection. The
 * constructor registers the attributes before creating the IsNull companion from them.
 */
using System;
using System.Web;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable()]
	[PersistenceInfo("OBID", "GCCCFG")]
	[Association("RssFeed", "RssFeed", 1, AggregationType.Composed, true)]
	public class WelmelioConfiguration : DocumentEntity
	{
		private WelmelioConfigurationIsNull m_IsNull;

		public WelmelioConfigurationIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		/// <summary>
		/// All five links are registered as strings with 255; the setters store any string,
		/// including null, without checking that it is a URL.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo(WelmelioConfiguration.Attribute.ContactUrl, 255, typeof (string));
			AddAttributeInfo(WelmelioConfiguration.Attribute.HomeUrl, 255, typeof (string));
			AddAttributeInfo(WelmelioConfiguration.Attribute.MyGarvidorUrl, 255, typeof (string));
			AddAttributeInfo(WelmelioConfiguration.Attribute.NewsUrl, 255, typeof (string));
			AddAttributeInfo(WelmelioConfiguration.Attribute.SupportUrl, 255, typeof (string));
		}

		public WelmelioConfiguration() 
		{
			InitialiseAttributes();
			m_IsNull = new WelmelioConfigurationIsNull(Attributes);
		}

		public string ContactUrl
		{
			get
			{
				return Attributes[WelmelioConfiguration.Attribute.ContactUrl].Value as string;
			}
			set
			{
				Attributes[WelmelioConfiguration.Attribute.ContactUrl].Value = value;
			}
		}

		public string HomeUrl
		{
			get
			{
				return Attributes[WelmelioConfiguration.Attribute.HomeUrl].Value as string;
			}
			set
			{
				Attributes[WelmelioConfiguration.Attribute.HomeUrl].Value = value;
			}
		}

		public string MyGarvidorUrl
		{
			get
			{
				return Attributes[WelmelioConfiguration.Attribute.MyGarvidorUrl].Value as string;
			}
			set
			{
				Attributes[WelmelioConfiguration.Attribute.MyGarvidorUrl].Value = value;
			}
		}

		public string NewsUrl
		{
			get
			{
				return Attributes[WelmelioConfiguration.Attribute.NewsUrl].Value as string;
			}
			set
			{
				Attributes[WelmelioConfiguration.Attribute.NewsUrl].Value = value;
			}
		}

		public string SupportUrl
		{
			get
			{
				return Attributes[WelmelioConfiguration.Attribute.SupportUrl].Value as string;
			}
			set
			{
				Attributes[WelmelioConfiguration.Attribute.SupportUrl].Value = value;
			}
		}

		/// <summary>
		/// Single-valued association: the getter casts the AsObject view to RssFeed, while the
		/// setter goes through the AsList view and calls Replace with the new feed.
		/// </summary>
		public RssFeed RssFeed
		{
			get
			{
				return (RssFeed) Associated[WelmelioConfiguration.Association.RssFeed].AsObject;
			}
			set
			{
				Associated[WelmelioConfiguration.Association.RssFeed].AsList.Replace(value);
			}
		}

		/// <summary>
		/// The name must match the one in the class-level Association attribute and the one
		/// declared on RssFeed.
		/// </summary>
		public static class Association
		{
			public const string RssFeed = "RssFeed";
		}

		public static class Attribute
		{
			public const string ContactUrl = "ContactUrl";
			public const string HomeUrl = "HomeUrl";
			public const string MyGarvidorUrl = "MyGarvidorUrl";
			public const string NewsUrl = "NewsUrl";
			public const string SupportUrl = "SupportUrl";
		}
	}
}
