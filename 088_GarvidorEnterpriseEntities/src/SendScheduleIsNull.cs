/*
 * Reports whether the Day, EndTime, ScheduleEventType and StartTime entries are null. StartTime
 * and EndTime are checked separately, so one can be set while the other is null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class SendScheduleIsNull : IsNullHelper
	{
		#region Constructor
		public SendScheduleIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		public bool Day { get { return (m_Attributes["Day"].Value == null); }}
		public bool EndTime { get { return (m_Attributes["EndTime"].Value == null); }}
		public bool ScheduleEventType { get { return (m_Attributes["ScheduleEventType"].Value == null); }}
		public bool StartTime { get { return (m_Attributes["StartTime"].Value == null); }}
#endregion
	}
	#endregion
}
