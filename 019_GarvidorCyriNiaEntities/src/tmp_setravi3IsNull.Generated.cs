using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
 	/// <summary>
	/// The tmp_setravi3IsNull provides methods to check if the fields of the tmp_setravi3 are null
	/// </summary>
	[Serializable]
	public class tmp_setravi3IsNull: IsNullHelper
	{

		public tmp_setravi3IsNull(AttributeHashtable attributes): base(attributes){}

		public bool vin
		{
			get { return m_Attributes["vin"].Value == null; }
		}

	}

}
