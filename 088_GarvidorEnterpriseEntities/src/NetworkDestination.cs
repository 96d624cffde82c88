/*
 * Persists where an Assessment is sent, as two strings, AssignTo and ToLocation, in the attribute
 * collection. It is marked Versioned, and it is tied to an Assessment through a Has aggregation,
 * where the rule entities use Is. That link is declared without forward navigation, so this class
 * exposes no property for its Assessment. Unlike the rule entities, it declares no GroupName.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common;

namespace Garvidor.Enterprise.Entities
{
	[global::System.SerializableAttribute()]
	[PersistenceInfo(Keycode="OBID", TableName="NWDEST")]
	[Versioned()]
	[AssociationAttribute(Name="NetworkDestination", Entity="Assessment", MinCardinality=1, MaxCardinality="1", Aggregation=AggregationType.Has, ForwardNavigation=false)]
	public class NetworkDestination : DocumentEntity
	{
		#region Entity IsNull entry property definition

		private Garvidor.Enterprise.Entities.NetworkDestinationIsNull m_IsNull;

		public Garvidor.Enterprise.Entities.NetworkDestinationIsNull IsNull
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
			// The two attributes are independent. No code here checks ToLocation against
			// NetworkOrigin.FromLocation, though both are registered with 8.
			AddAttributeInfo("AssignTo", 25, typeof(System.String));
			AddAttributeInfo("ToLocation", 8, typeof(System.String));
		}
		#endregion

		#region Constructors
		public NetworkDestination() 
		{
			InitialiseAttributes();
			m_IsNull = new Garvidor.Enterprise.Entities.NetworkDestinationIsNull(Attributes);
		}
		#endregion

		#region Entity Properties
		/// <summary>
		/// Property for Attribute:NWDEST.ASSI_TO, Name:AssignTo
		/// </summary>
		public System.String AssignTo
		{
			get
			{
				// Both getters use as, so an unset slot reads as null rather than throwing.
				return Attributes["AssignTo"].Value as System.String;
			}
			set
			{
				Attributes["AssignTo"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:NWDEST.TO_LOC, Name:ToLocation
		/// </summary>
		public System.String ToLocation
		{
			get
			{
				return Attributes["ToLocation"].Value as System.String;
			}
			set
			{
				Attributes["ToLocation"].Value = value;
			}
		}

		
		#endregion

		#region Attribute definition class

		public static class Attribute
		{
			public const string AssignTo = "AssignTo";
		
			public const string ToLocation = "ToLocation";
		}
		#endregion
	}	
}
