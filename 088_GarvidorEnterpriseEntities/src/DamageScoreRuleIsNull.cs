/*
 * DamageRuleType and Description each report whether the entry under their own name in the
 * inherited m_Attributes table has a null Value.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class DamageScoreRuleIsNull : IsNullHelper
	{
		public DamageScoreRuleIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool DamageRuleType
		{
			get
			{
				return	m_Attributes["DamageRuleType"].Value == null;
			}
		}
		
		public bool Description
		{
			get
			{
				return	m_Attributes["Description"].Value == null;
			}
		}
	}
}
