/*
 * Holds one callback address for a client application. Its single stored field, Callback, is
 * registered with a length of 1024 and is read and written through the inherited Attributes
 * collection.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.CoreHelpers;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	[PersistenceInfo( "OBID", "CAPCBU" )]
	[Association( "ClientAppCallbackUrls", "ClientApp", 1, AggregationType.Composite, false )]
	public class ClientAppCallbackUrls : DocumentEntity
	{
		public static class Attribute
		{
			public const string Callback = "Callback";
		}
	
		private ClientAppCallbackUrlsIsNull m_IsNull;
		
		public ClientAppCallbackUrlsIsNull IsNull
		{
			get { return m_IsNull; }
		}

		
		private void InitialiseAttributes()
		{
			AddAttributeInfo("Callback", 1024, typeof(System.String));
		}

		public ClientAppCallbackUrls()
		{
			InitialiseAttributes();
			// Runs after InitialiseAttributes, so the IsNull helper is built over the Attributes
			// collection once Callback is registered.
			m_IsNull = new ClientAppCallbackUrlsIsNull(Attributes);
		}

		public string Callback
		{
			get { return Attributes["Callback"].Value as string; }
			set { Attributes["Callback"].Value = value; }
		}
	}
}
