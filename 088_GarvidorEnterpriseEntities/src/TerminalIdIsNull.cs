/*
 * Flags whether a terminal's activity and scheduling entries are null, reading the inherited
 * attribute table by key on every call.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class TerminalIdIsNull: IsNullHelper {
        public TerminalIdIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        public bool IsActive
        {
            get { return m_Attributes["IsActive"].Value == null;}
        }
				
        /// <summary>
        /// Last-run start and end are separate keys; a run that has started but not ended gives
        /// ScheduleLastRunStart false and ScheduleLastRunEnd true.
        /// </summary>
        public bool ScheduleLastRunEnd
        {
            get { return m_Attributes["ScheduleLastRunEnd"].Value == null;}
        }
				
        public bool ScheduleLastRunStart
        {
            get { return m_Attributes["ScheduleLastRunStart"].Value == null;}
        }
				
        public bool ScheduleNextRunTime
        {
            get { return m_Attributes["ScheduleNextRunTime"].Value == null;}
        }
				
        public bool SchedulerRunMachine
        {
            get { return m_Attributes["SchedulerRunMachine"].Value == null;}
        }
    }
}
