/*
 * Links a client application to one access scope and stores no fields of its own.
 * InitialiseAttributes therefore registers nothing, and the AuthScope property works through the
 * AuthScope association rather than through Attributes.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.CoreHelpers;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	[PersistenceInfo( "OBID", "CAPPSC" )]
	[Association( "AuthScope", "AuthScope", 1, AggregationType.Aggregation, true )]
	[Association( "ClientAppScope", "ClientApp", 1, AggregationType.Composite, false )]
	public class ClientAppScope : DocumentEntity
	{
		public static class Association
		{
			public const string AuthScope = "AuthScope";
		}
	
		private ClientAppScopeIsNull m_IsNull;
		
		public ClientAppScopeIsNull IsNull
		{
			get { return m_IsNull; }
		}

		
		private void InitialiseAttributes()
		{
		}

		public ClientAppScope()
		{
			InitialiseAttributes();
			m_IsNull = new ClientAppScopeIsNull(Attributes);
		}

		public AuthScope AuthScope
		{
			// The getter casts the association's single object to AuthScope, while the setter goes
			// through the association's list and replaces its contents with value.
			get { return (AuthScope)Associated["AuthScope"].AsObject; }
			set { Associated["AuthScope"].AsList.Replace(value); }
		}
	}
}
