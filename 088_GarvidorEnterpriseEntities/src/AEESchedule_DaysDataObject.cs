/*
 * Carries one AEESchedule_Days row in serializable form: a DayOfWeek number, a StartTime to
 * EndTime window, a RunInterval and an IsEnabled flag. The entity constructor copies each field
 * whose IsNull flag is clear, and CopyBack writes them all back onto a target entity.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	/// <summary>
	/// AEESchedule_DaysDataObject - data object serialiazable version of AEESchedule_Days entity. 
	/// This code is generated.
	/// </summary>
	[Serializable()]
	public class AEESchedule_DaysDataObject
	{
		/// <summary>
		/// DayOfWeek and RunInterval are plain ints with no initializer, so a null on the source
		/// leaves 0. Nothing here checks their range.
		/// </summary>
		private  int m_DayOfWeek;
		/// <summary>
		/// DateTime.MinValue is what a null EndTime or StartTime leaves behind. No ordering between
		/// the two times is enforced.
		/// </summary>
		private  DateTime m_EndTime = DateTime.MinValue;
		private  bool m_IsEnabled = false;
		private  int m_RunInterval;
		private  DateTime m_StartTime = DateTime.MinValue;
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Constructor from Entity to DataObjecttype.
		/// </summary>
		public AEESchedule_DaysDataObject(AEESchedule_Days copyFrom)
		{
			// A null copyFrom fails on this first read.
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.DayOfWeek) m_DayOfWeek = copyFrom.DayOfWeek;
			if (!copyFrom.IsNull.EndTime) m_EndTime = copyFrom.EndTime;
			if (!copyFrom.IsNull.IsEnabled) m_IsEnabled = copyFrom.IsEnabled;
			if (!copyFrom.IsNull.RunInterval) m_RunInterval = copyFrom.RunInterval;
			if (!copyFrom.IsNull.StartTime) m_StartTime = copyFrom.StartTime;
		}

		/// <summary>
		/// Blank constructor.
		/// </summary>
		public AEESchedule_DaysDataObject()
		{
		}

		/// <summary>
		/// Copy back from DataObject to Entity
		/// </summary>
		public void CopyBack(AEESchedule_Days copyTo)
		{
			// Every field is written, including MinValue times and zero ints that came from null
			// source fields.
			copyTo.OID.OBID = m_OBID;
			copyTo.DayOfWeek = m_DayOfWeek;
			copyTo.EndTime = m_EndTime;
			copyTo.IsEnabled = m_IsEnabled;
			copyTo.RunInterval = m_RunInterval;
			copyTo.StartTime = m_StartTime;
		}

		/// <summary>
		/// Property to return DayOfWeek
		/// </summary>
		public  int DayOfWeek
		{
			get{ return m_DayOfWeek; }
			set{ m_DayOfWeek = value; }
		}

		/// <summary>
		/// Property to return EndTime
		/// </summary>
		public  DateTime EndTime
		{
			get{ return m_EndTime; }
			set{ m_EndTime = value; }
		}

		/// <summary>
		/// Property to return IsEnabled
		/// </summary>
		public  bool IsEnabled
		{
			get{ return m_IsEnabled; }
			set{ m_IsEnabled = value; }
		}

		/// <summary>
		/// Property to return RunInterval
		/// </summary>
		public  int RunInterval
		{
			get{ return m_RunInterval; }
			set{ m_RunInterval = value; }
		}

		/// <summary>
		/// Property to return StartTime
		/// </summary>
		public  DateTime StartTime
		{
			get{ return m_StartTime; }
			set{ m_StartTime = value; }
		}

	}
}
