/*
 * Each property is true when the same-named m_Attributes entry's Value is null.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class CsDefinitionIsNull : IsNullHelper
	{
		public CsDefinitionIsNull(AttributeHashtable attributes) : base(attributes)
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
		
		/// <summary>
		/// Here the name System binds to this property, so code added in this class must reach the
		/// namespace as global::System.
		/// </summary>
		public bool System
		{
			get
			{
				return	m_Attributes["System"].Value == null;
			}
		}
	}
}
