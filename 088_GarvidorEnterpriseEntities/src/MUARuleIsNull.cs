/*
 * Answers whether each of two rule attributes is null: each getter reads its literal key from the
 * inherited m_Attributes and returns true only when that entry's Value is null.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{

	[Serializable]
	public class MUARuleIsNull : IsNullHelper
	{
		#region constructor

		public MUARuleIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor

		#region properties
		public bool Description
		{
			get
			{ return (m_Attributes["Description"].Value) == null;}
		}
		public bool RuleOrder
		{
			get
			{ return (m_Attributes["RuleOrder"].Value) == null;}
		}

		#endregion properties
	}

}
