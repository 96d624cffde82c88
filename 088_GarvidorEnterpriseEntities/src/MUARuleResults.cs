/*
 * Persists one result entry of an MUARule. It has no attributes of its own and exists only to
 * connect the rule, through the backward MUARuleResults association, to a single AeeBusRole.
 * InitialiseAttributes registers nothing, so the IsNull wrapper receives an empty attribute
 * collection.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common;

namespace Garvidor.Enterprise.Entities
{
	[global::System.SerializableAttribute()]
	[PersistenceInfo(Keycode="OBID", TableName="MUARRE", GroupName="LEGACY_NET")]
	[AssociationAttribute(Name="MUARuleResults", Entity="MUARule", MinCardinality=1, MaxCardinality="1", Aggregation=AggregationType.Is, ForwardNavigation=false)]
	[AssociationAttribute(Name="AeeBusRole", Entity="AeeBusRole", MinCardinality=1, MaxCardinality="1", Aggregation=AggregationType.Is, ForwardNavigation=true)]
	public class MUARuleResults : DocumentEntity
	{
		#region Entity IsNull entry property definition

		private Garvidor.Enterprise.Entities.MUARuleResultsIsNull m_IsNull;

		public Garvidor.Enterprise.Entities.MUARuleResultsIsNull IsNull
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
		}
		#endregion

		#region Constructors
		public MUARuleResults() 
		{
			InitialiseAttributes();
			m_IsNull = new Garvidor.Enterprise.Entities.MUARuleResultsIsNull(Attributes);
		}
		#endregion

		#region Entity Properties

		/// <summary>
		/// Property for Association:AeeBusRole
		/// </summary>
		public AeeBusRole AeeBusRole
		{
			get
			{
				// The AeeBusRole link is the entry's only data; before a role is set, this returns
				// whatever AsObject gives for an empty link, cast to AeeBusRole.
				return (AeeBusRole)Associated["AeeBusRole"].AsObject;
			}
			set
			{
				Associated["AeeBusRole"].AsList.Replace(value);
			}
		}
		#endregion

		#region Association definition class
		public static class Association
		{
			public const string AeeBusRole = "AeeBusRole";
		}
		#endregion
	}	
}
