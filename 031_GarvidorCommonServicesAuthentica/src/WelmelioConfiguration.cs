/*
 * Holds a set of URL strings plus one linked RssFeed as a persisted entity. The URLs sit in the
 * base attribute collection like the other entities' fields. The feed is reached through the
 * association declared on the class. It is read as a single object but written by replacing the
 * association's list contents.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	[AssociationAttribute("RssFeed", "RssFeed", 1, AggregationType.Composition, true)]
	[PersistenceInfo("OBID", "GCCCFG")]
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

		private void InitialiseAttributes()
		{
			base.AddAttributeInfo("ContactUrl", 255, typeof(string));
			base.AddAttributeInfo("HomeUrl", 255, typeof(string));
			base.AddAttributeInfo("MyGarvidorUrl", 255, typeof(string));
			base.AddAttributeInfo("NewsUrl", 255, typeof(string));
			base.AddAttributeInfo("SupportUrl", 255, typeof(string));
		}

		public WelmelioConfiguration()
		{
			InitialiseAttributes();
			// Built after InitialiseAttributes, so the helper wraps a collection that already
			// holds the five URL attributes.
			m_IsNull = new WelmelioConfigurationIsNull(base.Attributes);
		}

		public string ContactUrl
		{ 
			get { return base.Attributes["ContactUrl"].Value as string;}
			set { base.Attributes["ContactUrl"].Value = value; }
		}

		public string HomeUrl
		{ 
			get { return base.Attributes["HomeUrl"].Value as string;}
			set { base.Attributes["HomeUrl"].Value = value; }
		}

		public string MyGarvidorUrl
		{ 
			get { return base.Attributes["MyGarvidorUrl"].Value as string;}
			set { base.Attributes["MyGarvidorUrl"].Value = value; }
		}

		public string NewsUrl
		{ 
			get { return base.Attributes["NewsUrl"].Value as string;}
			set { base.Attributes["NewsUrl"].Value = value; }
		}

		public string SupportUrl
		{ 
			get { return base.Attributes["SupportUrl"].Value as string;}
			set { base.Attributes["SupportUrl"].Value = value; }
		}
		
		public RssFeed RssFeed
		{
			// Returns whatever AsObject yields for the association, and the cast throws if that
			// object is not an RssFeed.
			get { return (RssFeed)base.Associated["RssFeed"].AsObject; }
			// Setting replaces the list contents with value instead of assigning a reference, and
			// the getter then sees the new feed through AsObject.
			set { base.Associated["RssFeed"].AsList.Replace(value); }
		}
		
		public static class Association
		{
			/// <summary>
			/// Must match the first name in the class's RssFeed association declaration, since both
			/// accessors look the link up by this key.
			/// </summary>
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
