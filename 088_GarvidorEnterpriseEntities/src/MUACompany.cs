/*
 * Persists a company entry for the expression matching rules. One string attribute holds rule
 * text. Two single-valued links to AeeBusRole, Company and CatchAll, are reached through the
 * inherited Associated collection. A third declared association lets an MUARule point at this
 * entity; it is declared without forward navigation, so no property here reads it. Association and
 * Attribute hold the key strings the properties index with.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common;

namespace Garvidor.Enterprise.Entities
{
	[global::System.SerializableAttribute()]
	[PersistenceInfo(Keycode="OBID", TableName="MUACOM", GroupName="LEGACY_NET")]
	[AssociationAttribute(Name="Company", Entity="AeeBusRole", MinCardinality=1, MaxCardinality="1", Aggregation=AggregationType.Is, ForwardNavigation=true)]
	[AssociationAttribute(Name="CatchAll", Entity="AeeBusRole", MinCardinality=1, MaxCardinality="1", Aggregation=AggregationType.Is, ForwardNavigation=true)]
	[AssociationAttribute(Name="MUACompany", Entity="MUARule", MinCardinality=1, MaxCardinality="1", Aggregation=AggregationType.Is, ForwardNavigation=false)]
	public class MUACompany : DocumentEntity
	{
		#region Entity IsNull entry property definition

		private Garvidor.Enterprise.Entities.MUACompanyIsNull m_IsNull;

		public Garvidor.Enterprise.Entities.MUACompanyIsNull IsNull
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
			AddAttributeInfo("XMLRules", 0, typeof(System.String));
		}
		#endregion

		#region Constructors
		public MUACompany() 
		{
			InitialiseAttributes();
			m_IsNull = new Garvidor.Enterprise.Entities.MUACompanyIsNull(Attributes);
		}
		#endregion

		#region Entity Properties
		/// <summary>
		/// Property for Attribute:MUACOM.XML, Name:XMLRules
		/// </summary>
		public System.String XMLRules
		{
			get
			{
				return Attributes["XMLRules"].Value as System.String;
			}
			set
			{
				Attributes["XMLRules"].Value = value;
			}
		}

		/// <summary>
		/// Property for Association:Company
		/// </summary>
		public AeeBusRole Company
		{
			get
			{
				// AsObject yields the single linked object and the cast treats it as the
				// AeeBusRole the association declares; the getter adds no null handling of its
				// own.
				return (AeeBusRole)Associated["Company"].AsObject;
			}
			set
			{
				// Writes go through the association's list view with Replace, the same path every
				// single-valued link in these entities uses.
				Associated["Company"].AsList.Replace(value);
			}
		}


		/// <summary>
		/// Property for Association:CatchAll
		/// </summary>
		public AeeBusRole CatchAll
		{
			get
			{
				return (AeeBusRole)Associated["CatchAll"].AsObject;
			}
			// CatchAll is a second link to the same entity type, kept under its own key apart from
			// Company.
			set
			{
				Associated["CatchAll"].AsList.Replace(value);
			}
		}
		#endregion

		#region Association definition class
		/// <summary>
		/// Holds only the forward-navigable names; the back link named MUACompany is declared on
		/// the class but has no constant or property here.
		/// </summary>
		public static class Association
		{
			public const string Company = "Company";
		
			public const string CatchAll = "CatchAll";
		}
		#endregion

		#region Attribute definition class

		public static class Attribute
		{
			public const string XMLRules = "XMLRules";
		}
		#endregion
	}	
}
