/*
 * Holds a serializable copy of a SendSchedule: its identifier, its day, its start and end times as
 * strings, and an event type. Values come in through the copying constructor, which skips
 * properties the source flags null. They go out through CopyBack, which assigns every one of them
 * to a target entity and its OID.
 */
using System;


namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data object class of <see cref="SendSchedule" />.
	/// </summary>
	[Serializable]
	public class SendScheduleDataObject
	{
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Day, StartTime and EndTime are kept as strings exactly as the source gives them. Nothing
		/// here parses their format or checks that the start comes before the end.
		/// </summary>
		private string m_Day;
		private string m_EndTime;
		/// <summary>
		/// Holds the enum's zero value when the source's ScheduleEventType is null, and CopyBack
		/// assigns that zero value back.
		/// </summary>
		private ScheduleEventTypeEnum m_ScheduleEventType;
		private string m_StartTime;

		/// <summary>
		/// Gets or sets the <see cref="SendSchedule" />'s <b>OBID</b>.
		/// </summary>
		/// <value><see cref="Guid" /></value>
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Initializes new instance of <see cref="SendScheduleDataObject" />.
		/// </summary>
		/// <param name="copyFrom">The <see cref="SendSchedule" />'s data to copy from.</param>
		public SendScheduleDataObject(SendSchedule copyFrom)
		{
			// A null copyFrom throws here; otherwise OBID is taken without an IsNull check.
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Day)
				m_Day = copyFrom.Day;
			if (!copyFrom.IsNull.EndTime)
				m_EndTime = copyFrom.EndTime;
			if (!copyFrom.IsNull.ScheduleEventType)
				m_ScheduleEventType = copyFrom.ScheduleEventType;
			if (!copyFrom.IsNull.StartTime)
				m_StartTime = copyFrom.StartTime;
		}

		/// <summary>
		/// Initializes new instance of <see cref="SendScheduleDataObject" />.
		/// </summary>
		public SendScheduleDataObject()
		{ }

		/// <summary>
		/// Copies data object values back to the specified <see cref="SendSchedule" />.
		/// </summary>
		/// <param name="copyTo">The <see cref="SendSchedule" /> to copy the values to.</param>
		public void CopyBack(SendSchedule copyTo)
		{
			// Every field is written no matter how it was filled, so a StartTime that was null in
			// the source is assigned back as null.
			copyTo.OID.OBID = m_OBID;

			copyTo.Day = m_Day;
			copyTo.EndTime = m_EndTime;
			copyTo.ScheduleEventType = m_ScheduleEventType;
			copyTo.StartTime = m_StartTime;
		}

		/// <summary>
		/// Gets or sets the <see cref="SendSchedule" />'s <b>Day</b>.
		/// </summary>
		/// <value><see cref="String" /></value>
		public string Day
		{
			get { return m_Day; }
			set { m_Day = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SendSchedule" />'s <b>EndTime</b>.
		/// </summary>
		/// <value><see cref="String" /></value>
		public string EndTime
		{
			get { return m_EndTime; }
			set { m_EndTime = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SendSchedule" />'s <b>ScheduleEventType</b>.
		/// </summary>
		/// <value><see cref="ScheduleEventTypeEnum" /></value>
		public ScheduleEventTypeEnum ScheduleEventType
		{
			get { return m_ScheduleEventType; }
			set { m_ScheduleEventType = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SendSchedule" />'s <b>StartTime</b>.
		/// </summary>
		/// <value><see cref="String" /></value>
		public string StartTime
		{
			get { return m_StartTime; }
			set { m_StartTime = value; }
		}
	}
}
