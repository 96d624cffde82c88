/*
 * Has a single check, TypeOfDamage, which is true when that entry of the attribute table given at
 * construction holds a null Value.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class SalvageTypeOfDamageIsNull : IsNullHelper
	{
		#region Constructor
		public SalvageTypeOfDamageIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		public bool TypeOfDamage { get { return (m_Attributes["TypeOfDamage"].Value == null); }}
#endregion
	}
	#endregion
}
