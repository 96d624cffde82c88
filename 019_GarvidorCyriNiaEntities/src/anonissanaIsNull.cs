/*
 * Gives null flags for the nclave and ndescrip columns by indexing m_Attributes with each
 * property's name.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	[Serializable]
	public class anonissanaIsNull : IsNullHelper
	{		
		public anonissanaIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}

		public bool nclave
		{
			get { return m_Attributes["nclave"].Value == null; }
		}

		public bool ndescrip
		{
			get { return m_Attributes["ndescrip"].Value == null; }
		}
		
	}
}
