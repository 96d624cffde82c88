/*
 * Records one user's acceptance of a set of terms. It stores the UserId, registered with a length
 * of 100, and the AcceptedDate, and it belongs to the ClientAppTerms entity that holds these
 * records in its ClientAppTermsAccepted list.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.CoreHelpers;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	[PersistenceInfo( "OBID", "CAPTRA" )]
	[Association( "ClientAppTermsAccepted", "ClientAppTerms", 1, AggregationType.Composite, false )]
	public class ClientAppTermsAccepted : DocumentEntity
	{
		public static class Attribute
		{
			public const string AcceptedDate = "AcceptedDate";
			public const string UserId = "UserId";

		}
	
		private ClientAppTermsAcceptedIsNull m_IsNull;
		
		public ClientAppTermsAcceptedIsNull IsNull
		{
			get { return m_IsNull; }
		}

		
		private void InitialiseAttributes()
		{
			AddAttributeInfo("AcceptedDate", 0, typeof(System.DateTime));
			AddAttributeInfo("UserId", 100, typeof(System.String));
		}

		public ClientAppTermsAccepted()
		{
			InitialiseAttributes();
			m_IsNull = new ClientAppTermsAcceptedIsNull(Attributes);
		}

		public DateTime AcceptedDate
		{
			// If the stored value is null, this unboxing cast throws instead of returning a
			// default date, unlike UserId, which yields null through as.
			get { return (DateTime)Attributes["AcceptedDate"].Value; }
			set { Attributes["AcceptedDate"].Value = value; }
		}

		public string UserId
		{
			get { return Attributes["UserId"].Value as string; }
			set { Attributes["UserId"].Value = value; }
		}
	}
}
