/*
 * Two null checks: CurrentValue and PropertyName each look up their own name in the inherited
 * m_Attributes table and report whether its Value is null.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class CtrlDefValuesByGrpIsNull : IsNullHelper
	{
		public CtrlDefValuesByGrpIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool CurrentValue
		{
			get
			{
				return	m_Attributes["CurrentValue"].Value == null;
			}
		}
		
		public bool PropertyName
		{
			get
			{
				return	m_Attributes["PropertyName"].Value == null;
			}
		}
	}
}
