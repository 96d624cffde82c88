/*
 * Carries one AeeSchedule_History row in serializable form: the run's start and end times, file
 * counts, C92 message fields, two DREP batch keys, the machine name and thread id, a status key
 * and a RunDetails byte array. The entity constructor copies the key and every field whose IsNull
 * flag is clear. Skipped fields keep the defaults declared below. CopyBack then writes all of them
 * onto a target entity, so the object works as a detached, editable copy of one history row.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	/// <summary>
	/// AeeSchedule_HistoryDataObject - data object serialiazable version of AeeSchedule_History entity. 
	/// This code is generated.
	/// </summary>
	[Serializable()]
	public class AeeSchedule_HistoryDataObject
	{
		/// <summary>
		/// The count fields have no initializer, so a null on the source leaves 0. Nothing here
		/// relates ActualFilesReceived to ExpectedFilesSent or the C92 counts.
		/// </summary>
		private  int m_ActualFilesReceived;
		/// <summary>
		/// The C92 string fields stay null when the source field is null and are passed back as
		/// null by CopyBack.
		/// </summary>
		private  string m_C92MsgCode = null;
		private  string m_C92MsgSource = null;
		private  string m_C92Phase = null;
		private  string m_C92ReasonCode = null;
		private  int m_C92ReceivedFileCount;
		private  int m_C92SendFileCount;

		/// <summary>
		/// MinValue stands in for a null EndTime. No check keeps EndTime at or after StartTime.
		/// </summary>
		private  DateTime m_EndTime = DateTime.MinValue;
		private  int m_ExpectedFilesSent;

		/// <summary>
		/// The two batch keys default to Guid.Empty when the source field is null, and that value
		/// is written to the target by CopyBack.
		/// </summary>
		private  Guid m_Exported_DREP_Batch_FK = Guid.Empty;

		private  Guid m_Imported_DREP_Batch_FK = Guid.Empty;

		private  string m_MachineName = null;
		private  string m_MachineThreadId = null;
		/// <summary>
		/// RunDetails stays null when the source field is null. It is the only reference-type field
		/// here apart from the strings.
		/// </summary>
		private  Byte[] m_RunDetails = null;
		/// <summary>
		/// A status key held as an int, defaulting to 0 when the source field is null.
		/// </summary>
		private  int m_ScheduleStatus_FK;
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
		public AeeSchedule_HistoryDataObject(AeeSchedule_History copyFrom)
		{
			// The key is copied unconditionally. The sixteen fields below each copy only when
			// their IsNull flag is clear, so a null copyFrom throws on this line.
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.ActualFilesReceived) m_ActualFilesReceived = copyFrom.ActualFilesReceived;
			if (!copyFrom.IsNull.C92MsgCode) m_C92MsgCode = copyFrom.C92MsgCode;
			if (!copyFrom.IsNull.C92MsgSource) m_C92MsgSource = copyFrom.C92MsgSource;
			if (!copyFrom.IsNull.C92Phase) m_C92Phase = copyFrom.C92Phase;
			if (!copyFrom.IsNull.C92ReasonCode) m_C92ReasonCode = copyFrom.C92ReasonCode;
			if (!copyFrom.IsNull.C92ReceivedFileCount) m_C92ReceivedFileCount = copyFrom.C92ReceivedFileCount;
			if (!copyFrom.IsNull.C92SendFileCount) m_C92SendFileCount = copyFrom.C92SendFileCount;
			if (!copyFrom.IsNull.EndTime) m_EndTime = copyFrom.EndTime;
			if (!copyFrom.IsNull.ExpectedFilesSent) m_ExpectedFilesSent = copyFrom.ExpectedFilesSent;
			if (!copyFrom.IsNull.Exported_DREP_Batch_FK) m_Exported_DREP_Batch_FK = copyFrom.Exported_DREP_Batch_FK;
			if (!copyFrom.IsNull.Imported_DREP_Batch_FK) m_Imported_DREP_Batch_FK = copyFrom.Imported_DREP_Batch_FK;
			if (!copyFrom.IsNull.MachineName) m_MachineName = copyFrom.MachineName;
			if (!copyFrom.IsNull.MachineThreadId) m_MachineThreadId = copyFrom.MachineThreadId;
			// The array reference returned by the entity's RunDetails getter is stored as is.
			if (!copyFrom.IsNull.RunDetails) m_RunDetails = copyFrom.RunDetails;
			if (!copyFrom.IsNull.ScheduleStatus_FK) m_ScheduleStatus_FK = copyFrom.ScheduleStatus_FK;
			if (!copyFrom.IsNull.StartTime) m_StartTime = copyFrom.StartTime;
		}

		/// <summary>
		/// Blank constructor.
		/// </summary>
		public AeeSchedule_HistoryDataObject()
		{
		}

		/// <summary>
		/// Copy back from DataObject to Entity
		/// </summary>
		public void CopyBack(AeeSchedule_History copyTo)
		{
			// All fields are written in declaration order with no null checks. Defaults left by
			// null source fields, such as 0 counts, Guid.Empty keys and MinValue times, reach the
			// target as ordinary values.
			copyTo.OID.OBID = m_OBID;
			copyTo.ActualFilesReceived = m_ActualFilesReceived;
			copyTo.C92MsgCode = m_C92MsgCode;
			copyTo.C92MsgSource = m_C92MsgSource;
			copyTo.C92Phase = m_C92Phase;
			copyTo.C92ReasonCode = m_C92ReasonCode;
			copyTo.C92ReceivedFileCount = m_C92ReceivedFileCount;
			copyTo.C92SendFileCount = m_C92SendFileCount;
			copyTo.EndTime = m_EndTime;
			copyTo.ExpectedFilesSent = m_ExpectedFilesSent;
			copyTo.Exported_DREP_Batch_FK = m_Exported_DREP_Batch_FK;
			copyTo.Imported_DREP_Batch_FK = m_Imported_DREP_Batch_FK;
			copyTo.MachineName = m_MachineName;
			copyTo.MachineThreadId = m_MachineThreadId;
			// The stored array reference is handed to the target's setter, and a null is passed as
			// null.
			copyTo.RunDetails = m_RunDetails;
			copyTo.ScheduleStatus_FK = m_ScheduleStatus_FK;
			copyTo.StartTime = m_StartTime;
		}

		/// <summary>
		/// Property to return ActualFilesReceived
		/// </summary>
		public  int ActualFilesReceived
		{
			get{ return m_ActualFilesReceived; }
			set{ m_ActualFilesReceived = value; }
		}

		/// <summary>
		/// Property to return C92MsgCode
		/// </summary>
		public  string C92MsgCode
		{
			get{ return m_C92MsgCode; }
			set{ m_C92MsgCode = value; }
		}

		/// <summary>
		/// Property to return C92MsgSource
		/// </summary>
		public  string C92MsgSource
		{
			get{ return m_C92MsgSource; }
			set{ m_C92MsgSource = value; }
		}

		/// <summary>
		/// Property to return C92Phase
		/// </summary>
		public  string C92Phase
		{
			get{ return m_C92Phase; }
			set{ m_C92Phase = value; }
		}

		/// <summary>
		/// Property to return C92ReasonCode
		/// </summary>
		public  string C92ReasonCode
		{
			get{ return m_C92ReasonCode; }
			set{ m_C92ReasonCode = value; }
		}

		/// <summary>
		/// Property to return C92ReceivedFileCount
		/// </summary>
		public  int C92ReceivedFileCount
		{
			get{ return m_C92ReceivedFileCount; }
			set{ m_C92ReceivedFileCount = value; }
		}

		/// <summary>
		/// Property to return C92SendFileCount
		/// </summary>
		public  int C92SendFileCount
		{
			get{ return m_C92SendFileCount; }
			set{ m_C92SendFileCount = value; }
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
		/// Property to return ExpectedFilesSent
		/// </summary>
		public  int ExpectedFilesSent
		{
			get{ return m_ExpectedFilesSent; }
			set{ m_ExpectedFilesSent = value; }
		}

		/// <summary>
		/// Property to return Exported_DREP_Batch_FK
		/// </summary>
		public  Guid Exported_DREP_Batch_FK
		{
			get{ return m_Exported_DREP_Batch_FK; }
			set{ m_Exported_DREP_Batch_FK = value; }
		}

		/// <summary>
		/// Property to return Imported_DREP_Batch_FK
		/// </summary>
		public  Guid Imported_DREP_Batch_FK
		{
			get{ return m_Imported_DREP_Batch_FK; }
			set{ m_Imported_DREP_Batch_FK = value; }
		}

		/// <summary>
		/// Property to return MachineName
		/// </summary>
		public  string MachineName
		{
			get{ return m_MachineName; }
			set{ m_MachineName = value; }
		}

		/// <summary>
		/// Property to return MachineThreadId
		/// </summary>
		public  string MachineThreadId
		{
			get{ return m_MachineThreadId; }
			set{ m_MachineThreadId = value; }
		}

		/// <summary>
		/// Property to return RunDetails
		/// </summary>
		public  Byte[] RunDetails
		{
			// The getter returns the stored array itself, so a caller that changes its elements
			// changes what CopyBack will pass on.
			get{ return m_RunDetails; }
			set{ m_RunDetails = value; }
		}

		/// <summary>
		/// Property to return ScheduleStatus_FK
		/// </summary>
		public  int ScheduleStatus_FK
		{
			get{ return m_ScheduleStatus_FK; }
			set{ m_ScheduleStatus_FK = value; }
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
