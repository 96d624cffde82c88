/*
 * Exposes null checks for nine ticket-info fields. Each reads the entry named after the property
 * from the attribute table the constructor hands to IsNullHelper.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class RepairTicketInfoIsNull : IsNullHelper
	{
		#region Constructor
		public RepairTicketInfoIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		/// <summary>
		/// Returns true only for a null Value. A flag entry that holds false still reports false
		/// here, because false is a value, not null.
		/// </summary>
		public bool Asigned { get { return (m_Attributes["Asigned"].Value == null); }}
		public bool GuideNumber { get { return (m_Attributes["GuideNumber"].Value == null); }}
		public bool InpartGuidNumber { get { return (m_Attributes["InpartGuidNumber"].Value == null); }}
		public bool Paid { get { return (m_Attributes["Paid"].Value == null); }}
		public bool PartType { get { return (m_Attributes["PartType"].Value == null); }}
		public bool SendDate { get { return (m_Attributes["SendDate"].Value == null); }}
		public bool SendToInpart { get { return (m_Attributes["SendToInpart"].Value == null); }}
		public bool TValidPartKey { get { return (m_Attributes["TValidPartKey"].Value == null); }}
		public bool WAN { get { return (m_Attributes["WAN"].Value == null); }}
#endregion
	}
	#endregion
}
