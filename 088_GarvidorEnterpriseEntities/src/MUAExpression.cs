/*
 * Persists one node of a rule's matching expression. Eleven attributes describe the node: left and
 * right field names or literal values, a right-hand list string, integer codes for comparison,
 * operation and expression type, a case flag, an order number and a description. The LHS and RHS
 * associations point at further MUAExpression nodes, so nodes can nest. Each of them is declared
 * once with and once without forward navigation, covering both ends of the self-link. A separate
 * backward association ties nodes to the MUARule that lists them in its MUAExpression collection.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Common;

namespace Garvidor.Enterprise.Entities
{
	[global::System.SerializableAttribute()]
	[PersistenceInfo(Keycode="OBID", TableName="MUAEXP", GroupName="LEGACY_NET")]
	[AssociationAttribute(Name="LHS", Entity="MUAExpression", MinCardinality=1, MaxCardinality="1", Aggregation=AggregationType.Is, ForwardNavigation=true)]
	[AssociationAttribute(Name="LHS", Entity="MUAExpression", MinCardinality=1, MaxCardinality="1", Aggregation=AggregationType.Is, ForwardNavigation=false)]
	[AssociationAttribute(Name="RHS", Entity="MUAExpression", MinCardinality=1, MaxCardinality="1", Aggregation=AggregationType.Is, ForwardNavigation=true)]
	[AssociationAttribute(Name="RHS", Entity="MUAExpression", MinCardinality=1, MaxCardinality="1", Aggregation=AggregationType.Is, ForwardNavigation=false)]
	[AssociationAttribute(Name="MUAExpression", Entity="MUARule", MinCardinality=1, MaxCardinality="1", Aggregation=AggregationType.Is, ForwardNavigation=false)]
	public class MUAExpression : DocumentEntity
	{
		#region Entity IsNull entry property definition

		private Garvidor.Enterprise.Entities.MUAExpressionIsNull m_IsNull;

		public Garvidor.Enterprise.Entities.MUAExpressionIsNull IsNull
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
			AddAttributeInfo("CaseSensitive", 0, typeof(System.Boolean));
			// Comparison, ExpressionType and Operation are stored as raw Int32 codes with no enum
			// in this class, so their valid values are fixed only by the code that reads them.
			AddAttributeInfo("Comparison", 0, typeof(System.Int32));
			AddAttributeInfo("Description", 100, typeof(System.String));
			AddAttributeInfo("ExpressionType", 0, typeof(System.Int32));
			// ExprOrder is an ordinary Int32 attribute; nothing in this class reads it besides its
			// own property.
			AddAttributeInfo("ExprOrder", 0, typeof(System.Int32));
			AddAttributeInfo("LHSField", 50, typeof(System.String));
			AddAttributeInfo("LHSValue", 100, typeof(System.String));
			AddAttributeInfo("Operation", 0, typeof(System.Int32));
			AddAttributeInfo("RHSField", 50, typeof(System.String));
			// RHSList sits beside RHSField and RHSValue, so a node can carry a field name, a
			// single value or a list string on the right; the class does not require that only one
			// of them is set.
			AddAttributeInfo("RHSList", 0, typeof(System.String));
			AddAttributeInfo("RHSValue", 100, typeof(System.String));
		}
		#endregion

		#region Constructors
		public MUAExpression() 
		{
			InitialiseAttributes();
			m_IsNull = new Garvidor.Enterprise.Entities.MUAExpressionIsNull(Attributes);
		}
		#endregion

		#region Entity Properties
		/// <summary>
		/// Property for Attribute:MUAEXP.CASE_SENS, Name:CaseSensitive
		/// </summary>
		public System.Boolean CaseSensitive
		{
			get
			{
				// If the stored value is null, this unboxing cast throws NullReferenceException;
				// the same holds for Comparison, ExpressionType, ExprOrder and Operation. The
				// string getters return null in that case instead, because they use as.
				return (System.Boolean)Attributes["CaseSensitive"].Value;
			}
			set
			{
				Attributes["CaseSensitive"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:MUAEXP.COMP, Name:Comparison
		/// </summary>
		public System.Int32 Comparison
		{
			get
			{
				return (System.Int32)Attributes["Comparison"].Value;
			}
			set
			{
				Attributes["Comparison"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:MUAEXP.DSCRPTN, Name:Description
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
		/// Property for Attribute:MUAEXP.EXP_TYPE, Name:ExpressionType
		/// </summary>
		public System.Int32 ExpressionType
		{
			get
			{
				return (System.Int32)Attributes["ExpressionType"].Value;
			}
			set
			{
				Attributes["ExpressionType"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:MUAEXP.EXP_ORDER, Name:ExprOrder
		/// </summary>
		public System.Int32 ExprOrder
		{
			get
			{
				return (System.Int32)Attributes["ExprOrder"].Value;
			}
			set
			{
				Attributes["ExprOrder"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:MUAEXP.LHS_FIELD, Name:LHSField
		/// </summary>
		public System.String LHSField
		{
			get
			{
				return Attributes["LHSField"].Value as System.String;
			}
			set
			{
				Attributes["LHSField"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:MUAEXP.LHS_VALUE, Name:LHSValue
		/// </summary>
		public System.String LHSValue
		{
			get
			{
				return Attributes["LHSValue"].Value as System.String;
			}
			set
			{
				Attributes["LHSValue"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:MUAEXP.OPERATION, Name:Operation
		/// </summary>
		public System.Int32 Operation
		{
			get
			{
				return (System.Int32)Attributes["Operation"].Value;
			}
			set
			{
				Attributes["Operation"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:MUAEXP.RHS_FIELD, Name:RHSField
		/// </summary>
		public System.String RHSField
		{
			get
			{
				return Attributes["RHSField"].Value as System.String;
			}
			set
			{
				Attributes["RHSField"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:MUAEXP.RHS_LIST, Name:RHSList
		/// </summary>
		public System.String RHSList
		{
			get
			{
				return Attributes["RHSList"].Value as System.String;
			}
			set
			{
				Attributes["RHSList"].Value = value;
			}
		}

		
		/// <summary>
		/// Property for Attribute:MUAEXP.RHS_VALUE, Name:RHSValue
		/// </summary>
		public System.String RHSValue
		{
			get
			{
				return Attributes["RHSValue"].Value as System.String;
			}
			set
			{
				Attributes["RHSValue"].Value = value;
			}
		}

		/// <summary>
		/// Property for Association:LHS
		/// </summary>
		public MUAExpression LHS
		{
			get
			{
				// LHS and RHS each return another MUAExpression, so walking an expression means
				// following these links node by node; if AsObject gives null for an unset link,
				// the cast passes it through as null.
				return (MUAExpression)Associated["LHS"].AsObject;
			}
			set
			{
				Associated["LHS"].AsList.Replace(value);
			}
		}


		/// <summary>
		/// Property for Association:RHS
		/// </summary>
		public MUAExpression RHS
		{
			get
			{
				return (MUAExpression)Associated["RHS"].AsObject;
			}
			set
			{
				Associated["RHS"].AsList.Replace(value);
			}
		}
		#endregion

		#region Association definition class
		/// <summary>
		/// Only LHS and RHS get constants; the backward link to MUARule, named MUAExpression, has
		/// none.
		/// </summary>
		public static class Association
		{
			public const string LHS = "LHS";
		
			public const string RHS = "RHS";
		}
		#endregion

		#region Attribute definition class

		/// <summary>
		/// Each constant equals the key used in InitialiseAttributes and in its property, so
		/// queries built from these constants stay in step with the stored attribute names.
		/// </summary>
		public static class Attribute
		{
			public const string CaseSensitive = "CaseSensitive";
		
			public const string Comparison = "Comparison";
		
			public const string Description = "Description";
		
			public const string ExpressionType = "ExpressionType";
		
			public const string ExprOrder = "ExprOrder";
		
			public const string LHSField = "LHSField";
		
			public const string LHSValue = "LHSValue";
		
			public const string Operation = "Operation";
		
			public const string RHSField = "RHSField";
		
			public const string RHSList = "RHSList";
		
			public const string RHSValue = "RHSValue";
		}
		#endregion
	}	
}
