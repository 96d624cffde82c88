using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
 	/// <summary>
	/// The subcadenaaIsNull provides methods to check if the fields of the subcadena are null
	/// </summary>
	[Serializable]
	public class subcadenaaIsNull: IsNullHelper
	{

		public subcadenaaIsNull(AttributeHashtable attributes): base(attributes){}

		public bool subcadena
		{
			get { return m_Attributes["subcadena"].Value == null; }
		}

		public bool wmi
		{
			get { return m_Attributes["wmi"].Value == null; }
		}

	}

}
