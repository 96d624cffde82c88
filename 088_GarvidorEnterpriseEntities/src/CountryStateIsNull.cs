/*
 * Reports per attribute whether a value is null: each bool property looks up its own name in the
 * inherited m_Attributes table and tests that entry's Value against null.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class CountryStateIsNull : IsNullHelper
	{
		public CountryStateIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool Code
		{
			get
			{
				return	m_Attributes["Code"].Value == null;
			}
		}
		
		public bool IsActive
		{
			get
			{
				return	m_Attributes["IsActive"].Value == null;
			}
		}
		
		public bool Name
		{
			get
			{
				return	m_Attributes["Name"].Value == null;
			}
		}
	}
}
