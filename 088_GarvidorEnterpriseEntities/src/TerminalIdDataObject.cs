/*
 * Carries a TerminalId record: its identity, whether it is active, the start and end of its last
 * schedule run, its next run time and the SchedulerRunMachine. The constructor copies each value
 * the entity does not mark null, and CopyBack writes all five and the OBID onto a target entity.
 * The three times are copied independently, and nothing here keeps the end after the start or the
 * next run after either.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts.Serialization;

	/// <summary>
	/// Summary of TerminalIdDataObject.
	/// </summary>
	[Serializable]
	public class TerminalIdDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

		public System.Guid OBID
		{
			get
			{
				return this.m_OBID;
			}
			set
			{
				this.m_OBID = value;
			}
		}


		private bool m_IsActive;
		/// <summary>
		/// An unset time holds DateTime.MinValue. A DateTime copied from the entity keeps its Kind,
		/// because the whole struct value is assigned.
		/// </summary>
		private System.DateTime m_ScheduleLastRunEnd;
		private System.DateTime m_ScheduleLastRunStart;
		private System.DateTime m_ScheduleNextRunTime;
		private string m_SchedulerRunMachine;

		public TerminalIdDataObject (TerminalId copyFrom)
		{
			this.m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			// A null IsActive reads as false, so a record with no stored flag shows as inactive
			// here and is written back as false.
			if (!copyFrom.IsNull.IsActive) this.m_IsActive = copyFrom.IsActive;
			if (!copyFrom.IsNull.ScheduleLastRunEnd) this.m_ScheduleLastRunEnd = copyFrom.ScheduleLastRunEnd;
			if (!copyFrom.IsNull.ScheduleLastRunStart) this.m_ScheduleLastRunStart = copyFrom.ScheduleLastRunStart;
			if (!copyFrom.IsNull.ScheduleNextRunTime) this.m_ScheduleNextRunTime = copyFrom.ScheduleNextRunTime;
			if (!copyFrom.IsNull.SchedulerRunMachine) this.m_SchedulerRunMachine = copyFrom.SchedulerRunMachine;
		}

		public TerminalIdDataObject ()
		{
		}

		public void CopyBack(TerminalId copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = this.m_OBID;
			copyTo.IsActive = this.m_IsActive;
			copyTo.ScheduleLastRunEnd = this.m_ScheduleLastRunEnd;
			copyTo.ScheduleLastRunStart = this.m_ScheduleLastRunStart;
			copyTo.ScheduleNextRunTime = this.m_ScheduleNextRunTime;
			copyTo.SchedulerRunMachine = this.m_SchedulerRunMachine;
		}


		public bool IsActive
		{
			get
			{
				return this.m_IsActive;
			}
			set
			{
				this.m_IsActive = value;
			}
		}

		public System.DateTime ScheduleLastRunEnd
		{
			get
			{
				return this.m_ScheduleLastRunEnd;
			}
			set
			{
				this.m_ScheduleLastRunEnd = value;
			}
		}

		public System.DateTime ScheduleLastRunStart
		{
			get
			{
				return this.m_ScheduleLastRunStart;
			}
			set
			{
				this.m_ScheduleLastRunStart = value;
			}
		}

		public System.DateTime ScheduleNextRunTime
		{
			get
			{
				return this.m_ScheduleNextRunTime;
			}
			set
			{
				this.m_ScheduleNextRunTime = value;
			}
		}

		public string SchedulerRunMachine
		{
			get
			{
				return this.m_SchedulerRunMachine;
			}
			set
			{
				this.m_SchedulerRunMachine = value;
			}
		}


	}
}
