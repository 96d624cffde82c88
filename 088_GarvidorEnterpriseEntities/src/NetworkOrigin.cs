/*
 * Persists where an Assessment came from, as a single FromLocation string. Like
 * NetworkDestination, it is Versioned and joined to an Assessment by a Has aggregation declared
 * without forward navigation. This class therefore holds no property for its Assessment.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common;

namespace Garvidor.Enterprise.Entities
{
	[global::System.SerializableAttribute()]
	[PersistenceInfo(Keycode="OBID", TableName="NWORIG")]
	[Versioned()]
	[AssociationAttribute(Name="NetworkOrigin", Entity="Assessment", MinCardinality=1, MaxCardinality="1", Aggregation=AggregationType.Has, ForwardNavigation=false)]
	public class NetworkOrigin : DocumentEntity
	{
		#region Entity IsNull entry property definition

		private Garvidor.Enterprise.Entities.NetworkOriginIsNull m_IsNull;

		public Garvidor.Enterprise.Entities.NetworkOriginIsNull IsNull
		{
			get 
			{ 
				return m_IsNull; 
			}
		}
		#endregion
	
		#region Attribute definition
		private void InitialiseAttributes()
		{
			// This is the collection's only entry; FromLocation returns null when it is unset or
			// holds a non-string, because the getter uses as.
			AddAttributeInfo("FromLocation", 8, typeof(System.String));
		}
		#endregion

		#region Constructors
		public NetworkOrigin() 
		{
			InitialiseAttributes();
			m_IsNull = new Garvidor.Enterprise.Entities.NetworkOriginIsNull(Attributes);
		}
		#endregion

		#region Entity Properties
		/// <summary>
		/// Property for Attribute:NWORIG.FROM_LOC, Name:FromLocation
		/// </summary>
		public System.String FromLocation
		{
			get
			{
				return Attributes["FromLocation"].Value as System.String;
			}
			set
			{
				Attributes["FromLocation"].Value = value;
			}
		}

		
		#endregion

		#region Attribute definition class

		public static class Attribute
		{
			public const string FromLocation = "FromLocation";
		}
		#endregion
	}	
}
