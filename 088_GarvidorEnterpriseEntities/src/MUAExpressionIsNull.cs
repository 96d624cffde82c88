/*
 * Reports, for each attribute, whether its value is absent. The constructor hands an
 * AttributeHashtable to the IsNullHelper base. Each read-only bool property looks up one fixed key
 * in the inherited m_Attributes and returns true when that entry's Value is null. Nothing is
 * cached, so each read reflects the Value at that moment.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{

	[Serializable]
	public class MUAExpressionIsNull : IsNullHelper
	{
		#region constructor

		/// <summary>
		/// The table is passed straight to the base constructor, and no key is checked here.
		/// </summary>
		public MUAExpressionIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor

		#region properties
		public bool CaseSensitive
		{
			get
			{ return (m_Attributes["CaseSensitive"].Value) == null;}
		}
		public bool Comparison
		{
			get
			{ return (m_Attributes["Comparison"].Value) == null;}
		}
		public bool Description
		{
			get
			{ return (m_Attributes["Description"].Value) == null;}
		}
		public bool ExpressionType
		{
			get
			{ return (m_Attributes["ExpressionType"].Value) == null;}
		}
		public bool ExprOrder
		{
			get
			{ return (m_Attributes["ExprOrder"].Value) == null;}
		}
		public bool LHSField
		{
			get
			{ return (m_Attributes["LHSField"].Value) == null;}
		}
		public bool LHSValue
		{
			get
			{ return (m_Attributes["LHSValue"].Value) == null;}
		}
		public bool Operation
		{
			get
			{ return (m_Attributes["Operation"].Value) == null;}
		}
		public bool RHSField
		{
			get
			{ return (m_Attributes["RHSField"].Value) == null;}
		}
		public bool RHSList
		{
			get
			{ return (m_Attributes["RHSList"].Value) == null;}
		}
		public bool RHSValue
		{
			get
			{ return (m_Attributes["RHSValue"].Value) == null;}
		}

		#endregion properties
	}

}
