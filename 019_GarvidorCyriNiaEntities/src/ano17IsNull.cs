/*
 * Reports whether the anclave and andescrip columns are empty by comparing each stored Value in
 * m_Attributes with null.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	[Serializable]
	public class ano17IsNull : IsNullHelper
	{		
		public ano17IsNull(AttributeHashtable attributes)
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
