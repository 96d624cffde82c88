/*
 * Exposes fifteen attribute columns as null flags: D_1 to D_12, id_segmento, MARCA and SEGMENTO.
 * Each getter indexes the inherited m_Attributes by a literal key and returns true only when that
 * entry's Value is null.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	[Serializable]
	public class autos_segIsNull : IsNullHelper
	{		
		public autos_segIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}

		public bool D_1
		{
			get { return m_Attributes["D_1"].Value == null; }
		}

		/// <summary>
		/// The D_ properties are declared in text order, so D_10 comes before D_2. Declaration
		/// order has no effect, because each getter uses its own key.
		/// </summary>
		public bool D_10
		{
			get { return m_Attributes["D_10"].Value == null; }
		}

		public bool D_11
		{
			get { return m_Attributes["D_11"].Value == null; }
		}

		public bool D_12
		{
			get { return m_Attributes["D_12"].Value == null; }
		}

		public bool D_2
		{
			get { return m_Attributes["D_2"].Value == null; }
		}

		public bool D_3
		{
			get { return m_Attributes["D_3"].Value == null; }
		}

		public bool D_4
		{
			get { return m_Attributes["D_4"].Value == null; }
		}

		public bool D_5
		{
			get { return m_Attributes["D_5"].Value == null; }
		}

		public bool D_6
		{
			get { return m_Attributes["D_6"].Value == null; }
		}

		public bool D_7
		{
			get { return m_Attributes["D_7"].Value == null; }
		}

		public bool D_8
		{
			get { return m_Attributes["D_8"].Value == null; }
		}

		public bool D_9
		{
			get { return m_Attributes["D_9"].Value == null; }
		}

		public bool id_segmento
		{
			get { return m_Attributes["id_segmento"].Value == null; }
		}

		/// <summary>
		/// The key is copied from the property name with the same upper-case letters.
		/// </summary>
		public bool MARCA
		{
			get { return m_Attributes["MARCA"].Value == null; }
		}

		public bool SEGMENTO
		{
			get { return m_Attributes["SEGMENTO"].Value == null; }
		}
		
	}
}
