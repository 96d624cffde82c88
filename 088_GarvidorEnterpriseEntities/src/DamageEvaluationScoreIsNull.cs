/*
 * One check, Damaged, true when the m_Attributes entry named Damaged has a null Value; a stored
 * false gives false.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class DamageEvaluationScoreIsNull : IsNullHelper
	{
		public DamageEvaluationScoreIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool Damaged
		{
			get
			{
				return	m_Attributes["Damaged"].Value == null;
			}
		}
	}
}
