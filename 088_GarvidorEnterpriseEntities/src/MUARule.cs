/*
 * Persists one matching rule, made of a description, an integer RuleOrder and three outgoing
 * links. MUAExpression is a collection of expression nodes that may be empty. MUACompany links the
 * rule to its company entity. MUARuleResults is a collection of result entries, each pointing at
 * one AeeBusRole. The two collections are handed out as typed EntityList objects that callers
 * change in place, while MUACompany uses the same single-object get and Replace set as the other
 * one-to-one links.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common;

namespace Garvidor.Enterprise.Entities
{
	[global::System.SerializableAttribute()]
	[PersistenceInfo(Keycode="OBID", TableName="MUARLE", GroupName="LEGACY_NET")]
	[AssociationAttribute(Name="MUAExpression", Entity="MUAExpression", MinCardinality=0, MaxCardinality="n", Aggregation=AggregationType.Is, ForwardNavigation=true)]
	[AssociationAttribute(Name="MUACompany", Entity="MUACompany", MinCardinality=1, MaxCardinality="n", Aggregation=AggregationType.Is, ForwardNavigation=true)]
	[AssociationAttribute(Name="MUARuleResults", Entity="MUARuleResults", MinCardinality=0, MaxCardinality="n", Aggregation=AggregationType.Is, ForwardNavigation=true)]
	public class MUARule : DocumentEntity
	{
		#region Entity IsNull entry property definition

		private Garvidor.Enterprise.Entities.MUARuleIsNull m_IsNull;

		public Garvidor.Enterprise.Entities.MUARuleIsNull IsNull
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
			AddAttributeInfo("Description", 100, typeof(System.String));
			// RuleOrder is a plain Int32; nothing in this class orders rules by it.
			AddAttributeInfo("RuleOrder", 0, typeof(System.Int32));
		}
		#endregion

		#region Constructors
		public MUARule() 
		{
			InitialiseAttributes();
			m_IsNull = new Garvidor.Enterprise.Entities.MUARuleIsNull(Attributes);
		}
		#endregion

		#region Entity Properties
		/// <summary>
		/// Property for Attribute:MUARLE.DSCRPTN, Name:Description
		/// </summary>
		public System.String Description
		{
			get
			{
				return Attributes["Description"].Value as System.String;
			}
			set
			{
				Attributes["Description"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:MUARLE.ORDER, Name:RuleOrder
		/// </summary>
		public System.Int32 RuleOrder
		{
			get
			{
				return (System.Int32)Attributes["RuleOrder"].Value;
			}
			set
			{
				Attributes["RuleOrder"].Value = value;
			}
		}

		/// <summary>
		/// Property for Association:MUAExpression
		/// </summary>
		public EntityList<MUAExpression> MUAExpression
		{
			// There is no setter: the list itself is returned and changed in place. The cast
			// relies on Associated holding it as an EntityList of MUAExpression.
			get { return (EntityList<MUAExpression>)Associated["MUAExpression"].AsList; }
		}

		/// <summary>
		/// Property for Association:MUACompany
		/// </summary>
		public MUACompany MUACompany
		{
			get
			{
				// The association is declared with MaxCardinality n, but this property reads and
				// writes it as one object through AsObject and Replace.
				return (MUACompany)Associated["MUACompany"].AsObject;
			}
			set
			{
				Associated["MUACompany"].AsList.Replace(value);
			}
		}

		/// <summary>
		/// Property for Association:MUARuleResults
		/// </summary>
		public EntityList<MUARuleResults> MUARuleResults
		{
			// Declared with MinCardinality 0, so a rule may have an empty result list; each entry
			// links to one AeeBusRole.
			get { return (EntityList<MUARuleResults>)Associated["MUARuleResults"].AsList; }
		}
		#endregion

		#region Association definition class
		/// <summary>
		/// MUACompany here names the forward link; MUACompany.cs declares the reverse side under
		/// the same name with MUARule as the entity.
		/// </summary>
		public static class Association
		{
			public const string MUAExpression = "MUAExpression";
		
			public const string MUACompany = "MUACompany";
		
			public const string MUARuleResults = "MUARuleResults";
		}
		#endregion

		#region Attribute definition class

		public static class Attribute
		{
			public const string Description = "Description";
		
			public const string RuleOrder = "RuleOrder";
		}
		#endregion
	}	
}
