/*
 * Persists a pairing of two AeeBusRole records, an Insurer and a Customer, with no attributes of
 * its own. Both links are single-valued and reached through Associated: the getters cast AsObject,
 * and the setters call Replace on the list view. It belongs to the ADMIN_NET group, apart from the
 * LEGACY_NET rule entities.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common;

namespace Garvidor.Enterprise.Entities
{
	[global::System.SerializableAttribute()]
	[PersistenceInfo(Keycode="OBID", TableName="NONCUS", GroupName="ADMIN_NET")]
	[AssociationAttribute(Name="Insurer", Entity="AeeBusRole", MinCardinality=1, MaxCardinality="1", Aggregation=AggregationType.Is, ForwardNavigation=true)]
	[AssociationAttribute(Name="Customer", Entity="AeeBusRole", MinCardinality=1, MaxCardinality="1", Aggregation=AggregationType.Is, ForwardNavigation=true)]
	public class NonCustomer : DocumentEntity
	{
		#region Entity IsNull entry property definition

		private Garvidor.Enterprise.Entities.NonCustomerIsNull m_IsNull;

		public Garvidor.Enterprise.Entities.NonCustomerIsNull IsNull
		{
			get 
			{ 
				return m_IsNull; 
			}
		}
		#endregion
	
		#region Attribute definition
		/// <summary>
		/// No attributes are registered, so all the data lives in the two associations and the
		/// IsNull wrapper gets an empty collection.
		/// </summary>
		private void InitialiseAttributes()
		{
		}
		#endregion

		#region Constructors
		public NonCustomer() 
		{
			InitialiseAttributes();
			m_IsNull = new Garvidor.Enterprise.Entities.NonCustomerIsNull(Attributes);
		}
		#endregion

		#region Entity Properties

		/// <summary>
		/// Property for Association:Insurer
		/// </summary>
		public AeeBusRole Insurer
		{
			get
			{
				return (AeeBusRole)Associated["Insurer"].AsObject;
			}
			set
			{
				Associated["Insurer"].AsList.Replace(value);
			}
		}


		/// <summary>
		/// Property for Association:Customer
		/// </summary>
		public AeeBusRole Customer
		{
			get
			{
				// Insurer and Customer use separate keys although both target AeeBusRole, so the
				// same role may be set on both; nothing here prevents it.
				return (AeeBusRole)Associated["Customer"].AsObject;
			}
			set
			{
				Associated["Customer"].AsList.Replace(value);
			}
		}
		#endregion

		#region Association definition class
		public static class Association
		{
			public const string Insurer = "Insurer";
		
			public const string Customer = "Customer";
		}
		#endregion
	}	
}
