/*
 * Answers whether the PartType or TotalCost entry of the given attribute table is null. A
 * TotalCost of 0 counts as present and yields false.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class RepairTypeTotalsIsNull : IsNullHelper
	{
		#region Constructor
		public RepairTypeTotalsIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		public bool PartType { get { return (m_Attributes["PartType"].Value == null); }}
		public bool TotalCost { get { return (m_Attributes["TotalCost"].Value == null); }}
#endregion
	}
	#endregion
}
