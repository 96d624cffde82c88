/*
 * Three bool properties, each true when the m_Attributes entry keyed by its own name has a null
 * Value; the constructor hands the table to IsNullHelper unchanged.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class CsAttributesIsNull : IsNullHelper
	{
		public CsAttributesIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool AttributeName
		{
			get
			{
				return	m_Attributes["AttributeName"].Value == null;
			}
		}
		
		public bool AttributeValue
		{
			get
			{
				return	m_Attributes["AttributeValue"].Value == null;
			}
		}
		
		public bool Condition
		{
			get
			{
				return	m_Attributes["Condition"].Value == null;
			}
		}
	}
}
