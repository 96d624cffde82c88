using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
 	/// <summary>
	/// The val_comIsNull provides methods to check if the fields of the val_com are null
	/// </summary>
	[Serializable]
	public class val_comIsNull: IsNullHelper
	{

		public val_comIsNull(AttributeHashtable attributes): base(attributes){}

		public bool alza
		{
			get { return m_Attributes["alza"].Value == null; }
		}

		public bool ano
		{
			get { return m_Attributes["ano"].Value == null; }
		}

		public bool baja
		{
			get { return m_Attributes["baja"].Value == null; }
		}

		public bool id_ano
		{
			get { return m_Attributes["id_ano"].Value == null; }
		}

	}

}
