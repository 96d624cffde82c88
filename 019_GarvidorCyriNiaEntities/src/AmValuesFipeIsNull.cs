/*
 * Reports whether each of four columns is empty by checking the Value under its key in
 * m_Attributes for null.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	[Serializable]
	public class AmValuesFipeIsNull : IsNullHelper
	{		
		public AmValuesFipeIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}

		public bool Ano
		{
			get { return m_Attributes["Ano"].Value == null; }
		}

		public bool CodFipe
		{
			get { return m_Attributes["CodFipe"].Value == null; }
		}

		public bool Combus
		{
			get { return m_Attributes["Combus"].Value == null; }
		}

		/// <summary>
		/// A stored zero value returns false, because only null counts as missing.
		/// </summary>
		public bool ValueFipe
		{
			get { return m_Attributes["ValueFipe"].Value == null; }
		}
		
	}
}
