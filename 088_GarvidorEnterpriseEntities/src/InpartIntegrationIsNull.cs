/*
 * Tells, for each attribute of a part integration record, whether its value is null. It looks up
 * the key in the table passed to the base IsNullHelper and compares that entry's Value with null.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class InpartIntegrationIsNull : IsNullHelper
	{
		public InpartIntegrationIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool Assessment_FK { get { return (m_Attributes["Assessment_FK"].Value==null); } }
		public bool BranchId { get { return (m_Attributes["BranchId"].Value==null); } }
		public bool CreatedDate { get { return (m_Attributes["CreatedDate"].Value==null); } }
		public bool Modified { get { return (m_Attributes["Modified"].Value==null); } }
		public bool Status { get { return (m_Attributes["Status"].Value==null); } }
		public bool ValidPart_FK { get { return (m_Attributes["ValidPart_FK"].Value==null); } }
		/// <summary>
		/// Looks up Wan, which is a different key string from the WAN used by PartIntegration.
		/// </summary>
		public bool Wan { get { return (m_Attributes["Wan"].Value==null); } }
	}
}
