/*
 * Reports whether each of three attribute columns is empty by comparing the Value under its key in
 * m_Attributes with null.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	[Serializable]
	public class AmPaintMaterialIsNull : IsNullHelper
	{		
		public AmPaintMaterialIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}

		public bool BaseValue
		{
			get { return m_Attributes["BaseValue"].Value == null; }
		}

		public bool CodAxConv
		{
			get { return m_Attributes["CodAxConv"].Value == null; }
		}

		public bool ManufacturerCode
		{
			get { return m_Attributes["ManufacturerCode"].Value == null; }
		}
		
	}
}
