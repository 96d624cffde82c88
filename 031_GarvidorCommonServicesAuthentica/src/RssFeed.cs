/*
 * Holds a news feed's format and address as two string attribute slots. It is linked to
 * WelmelioConfiguration under the name RssFeed with the last flag false, and has no link property. The
 * constructor registers both slots and then builds the RssFeedIsNull helper over the attribute
 * collection.
 */
using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
	#region class RssFeed

	/// <summary>
	/// Entity class for Authentication.RssFeed
	/// </summary>
	[Serializable]
	[Garvidor.Common.BaseEntities.AssociationAttribute("RssFeed", "WelmelioConfiguration", 0, Garvidor.Common.BaseEntities.AggregationType.Aggregate, false ) ]
	[Garvidor.Common.BaseEntities.PersistenceInfo( "OBID", "RSSCFG" )]
	public class RssFeed : Garvidor.Common.BaseEntities.DocumentEntity
	{
		private RssFeedIsNull m_IsNull;
		
		/// <summary>
		/// Provides a means of setting attributes to null.
		/// For use by the Enterprise Service (DataWriter and Xmlservices).
		/// For more details see Nullable Attributes
		/// </summary>	
		public RssFeedIsNull IsNull
		{
			get { return m_IsNull; }
		}

		/// <summary>
		/// Initialises all the attributes.
		/// </summary>
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo( "Format", 50, typeof(System.String) );
			// This name has to match the literal used in the Url property and the value of
			// Attribute.Url. Its size is 255, against 50 for Format.
			base.AddAttributeInfo( "Url", 255, typeof(System.String) );
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public RssFeed()
		{
			InitialiseAttributes();
			m_IsNull = new RssFeedIsNull( base.Attributes );
		}

		
		public System.String Format
		{
			// Because of the as cast, this getter returns null rather than throwing when the slot
			// holds null.
			get { return base.Attributes["Format"].Value as System.String; }
			set { base.Attributes["Format"].Value = value; }
		}
		
		public System.String Url
		{
			get { return base.Attributes["Url"].Value as System.String; }
			set { base.Attributes["Url"].Value = value; }
		}

		#region Attribute Constants

		/// <summary>
		/// Defines constants for each attribute name as defined in this entity
		/// </summary>
		public static class Attribute
		{
			public const string Format = "Format";
			public const string Url = "Url";
		}

		#endregion
	}
	#endregion

}
