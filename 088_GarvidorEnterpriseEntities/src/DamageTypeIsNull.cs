/*
 * Code and Description each return true when the m_Attributes entry keyed by their name holds a
 * null Value.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class DamageTypeIsNull : IsNullHelper
	{
		public DamageTypeIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool Code
		{
			get
			{
				return	m_Attributes["Code"].Value == null;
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
