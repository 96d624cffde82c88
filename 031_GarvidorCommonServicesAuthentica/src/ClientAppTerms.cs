/*
 * Describes a client application's terms and conditions. Title, body, author, creation date and a
 * ValidFrom to ValidTo window are stored fields, and the owning ClientApp is a single association.
 * Users' acceptances are kept as a list of ClientAppTermsAccepted entities. The constructor
 * registers every attribute before building IsNull, because each typed property indexes Attributes
 * by the same name passed to AddAttributeInfo.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.CoreHelpers;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	[PersistenceInfo( "OBID", "CAPTRM" )]
	[Association( "ClientAppTermsAccepted", "ClientAppTermsAccepted", 0, AggregationType.Composite, true )]
	[Association( "ClientApp", "ClientApp", 1, AggregationType.Aggregation, true )]
	public class ClientAppTerms : DocumentEntity
	{
		/// <summary>
		/// These names match the Association attributes on the class and the keys the properties
		/// pass to Associated.
		/// </summary>
		public static class Association
		{
			public const string ClientApp = "ClientApp";
			public const string ClientAppTermsAccepted = "ClientAppTermsAccepted";
		}
	
		public static class Attribute
		{
			public const string BodyText = "BodyText";
			public const string CreationBy = "CreationBy";
			public const string CreationDate = "CreationDate";
			public const string Title = "Title";
			public const string ValidFrom = "ValidFrom";
			public const string ValidTo = "ValidTo";

		}
	
		private ClientAppTermsIsNull m_IsNull;
		
		public ClientAppTermsIsNull IsNull
		{
			get { return m_IsNull; }
		}

		
		private void InitialiseAttributes()
		{
			// Title is registered with a length of 100 and CreationBy with 255, while the other
			// fields pass 0.
			AddAttributeInfo("BodyText", 0, typeof(System.String));
			AddAttributeInfo("CreationBy", 255, typeof(System.String));
			AddAttributeInfo("CreationDate", 0, typeof(System.DateTime));
			AddAttributeInfo("Title", 100, typeof(System.String));
			AddAttributeInfo("ValidFrom", 0, typeof(System.DateTime));
			AddAttributeInfo("ValidTo", 0, typeof(System.DateTime));
		}

		public ClientAppTerms()
		{
			InitialiseAttributes();
			m_IsNull = new ClientAppTermsIsNull(Attributes);
		}

		public string BodyText
		{
			get { return Attributes["BodyText"].Value as string; }
			set { Attributes["BodyText"].Value = value; }
		}

		public string CreationBy
		{
			get { return Attributes["CreationBy"].Value as string; }
			set { Attributes["CreationBy"].Value = value; }
		}

		public DateTime CreationDate
		{
			// If the stored value is null, this unboxing cast throws instead of returning a
			// default date, whereas the string getters yield null through as.
			get { return (DateTime)Attributes["CreationDate"].Value; }
			set { Attributes["CreationDate"].Value = value; }
		}

		public string Title
		{
			get { return Attributes["Title"].Value as string; }
			set { Attributes["Title"].Value = value; }
		}

		public DateTime ValidFrom
		{
			get { return (DateTime)Attributes["ValidFrom"].Value; }
			set { Attributes["ValidFrom"].Value = value; }
		}

		public DateTime ValidTo
		{
			get { return (DateTime)Attributes["ValidTo"].Value; }
			set { Attributes["ValidTo"].Value = value; }
		}

		public ClientApp ClientApp
		{
			get { return (ClientApp)Associated["ClientApp"].AsObject; }
			set { Associated["ClientApp"].AsList.Replace(value); }
		}

        /// <summary>
        /// There is no setter, so acceptances are changed through the returned list rather than by
        /// assigning a new one.
        /// </summary>
        public EntityList<ClientAppTermsAccepted> ClientAppTermsAccepted
		{
			get { return (EntityList<ClientAppTermsAccepted>)Associated["ClientAppTermsAccepted"].AsList; }
		}
	}
}
