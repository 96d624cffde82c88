/*
 * Reports whether the PartComment and RepairComment values are null, by key lookup in the table
 * given to IsNullHelper.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class RepairCommentsIsNull : IsNullHelper
	{
		public RepairCommentsIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool PartComment { get { return (m_Attributes["PartComment"].Value==null); } }
		public bool RepairComment { get { return (m_Attributes["RepairComment"].Value==null); } }
	}
}
