/*
 * Holds a news feed's address and format as two string attributes in the inherited Attributes
 * collection, under the nested Attribute constants. It is the owned end of the RssFeed association
 * declared on WelmelioConfiguration, and has no property leading back to that configuration.
 */
using System;
using System.Web;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable()]
	[PersistenceInfo("OBID", "RSSCFG")]
	[Association("RssFeed", "WelmelioConfiguration", 0, AggregationType.Composed, false)]
	public class RssFeed : DocumentEntity
	{
		private RssFeedIsNull m_IsNull;

		public RssFeedIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			// Format is registered with 50 and Url with 255; neither setter checks the value.
			AddAttributeInfo(RssFeed.Attribute.Format, 50, typeof (string));
			AddAttributeInfo(RssFeed.Attribute.Url, 255, typeof (string));
		}

		public RssFeed() 
		{
			InitialiseAttributes();
			m_IsNull = new RssFeedIsNull(Attributes);
		}

		public string Format
		{
			get
			{
				return Attributes[RssFeed.Attribute.Format].Value as string;
			}
			set
			{
				Attributes[RssFeed.Attribute.Format].Value = value;
			}
		}

		public string Url
		{
			get
			{
				return Attributes[RssFeed.Attribute.Url].Value as string;
			}
			set
			{
				Attributes[RssFeed.Attribute.Url].Value = value;
			}
		}

		public static class Attribute
		{
			public const string Format = "Format";
			public const string Url = "Url";
		}
	}
}
