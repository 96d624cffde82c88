/*
 * Age, Depreciation and MaterialType each report whether the same-named m_Attributes entry holds a
 * null Value.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class DefaultDepreciationIsNull : IsNullHelper
	{
		public DefaultDepreciationIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool Age
		{
			get
			{
				// An Age of 0 is a stored value, so this returns false for it.
				return	m_Attributes["Age"].Value == null;
			}
		}
		
		public bool Depreciation
		{
			get
			{
				return	m_Attributes["Depreciation"].Value == null;
			}
		}
		
		public bool MaterialType
		{
			get
			{
				return	m_Attributes["MaterialType"].Value == null;
			}
		}
	}
}
