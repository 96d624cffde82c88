using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
 	/// <summary>
	/// The tmp_precios_auIsNull provides methods to check if the fields of the tmp_precios_au are null
	/// </summary>
	[Serializable]
	public class tmp_precios_auIsNull: IsNullHelper
	{

		public tmp_precios_auIsNull(AttributeHashtable attributes): base(attributes){}

		public bool compra
		{
			get { return m_Attributes["compra"].Value == null; }
		}

		public bool id_catalogo
		{
			get { return m_Attributes["id_catalogo"].Value == null; }
		}

		public bool venta
		{
			get { return m_Attributes["venta"].Value == null; }
		}

	}

}
