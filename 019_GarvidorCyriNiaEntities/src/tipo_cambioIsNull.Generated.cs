using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
 	/// <summary>
	/// The tipo_cambioIsNull provides methods to check if the fields of the tipo_cambio are null
	/// </summary>
	[Serializable]
	public class tipo_cambioIsNull: IsNullHelper
	{

		public tipo_cambioIsNull(AttributeHashtable attributes): base(attributes){}

		public bool cambio
		{
			get { return m_Attributes["cambio"].Value == null; }
		}

	}

}
