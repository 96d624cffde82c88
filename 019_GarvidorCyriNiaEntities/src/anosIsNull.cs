/*
 * Checks the anclave and andescrip columns for a null Value by looking each one up in
 * m_Attributes.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	[Serializable]
	public class anosIsNull : IsNullHelper
	{		
		public anosIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}

		public bool anclave
		{
			get { return m_Attributes["anclave"].Value == null; }
		}

		public bool andescrip
		{
			get { return m_Attributes["andescrip"].Value == null; }
		}
		
	}
}
