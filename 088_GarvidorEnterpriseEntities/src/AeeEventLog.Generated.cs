/*
 * Copies an event log entry (its type, two timestamps and a snapshot Guid) between the AeeEventLog
 * entity and a serializable object. Unset source values keep their defaults: the enum's zero
 * value, DateTime.MinValue or Guid.Empty. CopyBack writes all four values and the identifier back
 * unconditionally.
 */
using System;
using System.Data.Common;
using Garvidor.Common;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region AeeEventLog DataObject
	[Serializable]
	public class AeeEventLogDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID { get { return m_OBID; } set { m_OBID = value; } }

		public AeeEventLogDataObject(AeeEventLog copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.AeeEventType) m_AeeEventType = copyFrom.AeeEventType;
			if(!copyFrom.IsNull.EventDateTime) m_EventDateTime = copyFrom.EventDateTime;
			if(!copyFrom.IsNull.EventTimestamp) m_EventTimestamp = copyFrom.EventTimestamp;
			if(!copyFrom.IsNull.SnapshotId) m_SnapshotId = copyFrom.SnapshotId;
		}
		public AeeEventLogDataObject()
		{

		}

		public void CopyBack(AeeEventLog copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AeeEventType = m_AeeEventType;
			copyTo.EventDateTime = m_EventDateTime;
			copyTo.EventTimestamp = m_EventTimestamp;
			copyTo.SnapshotId = m_SnapshotId;
		}

		private AeeEventTypeEnum m_AeeEventType;
		public AeeEventTypeEnum AeeEventType
		{
			get { return m_AeeEventType; }
			set { m_AeeEventType = value; }
		}

		/// <summary>
		/// This and EventTimestamp are copied independently, and nothing checks that they agree.
		/// </summary>
		private System.DateTime m_EventDateTime;
		public System.DateTime EventDateTime
		{
			get { return m_EventDateTime; }
			set { m_EventDateTime = value; }
		}

		/// <summary>
		/// A null timestamp returns as DateTime.MinValue after CopyBack.
		/// </summary>
		private System.DateTime m_EventTimestamp;
		public System.DateTime EventTimestamp
		{
			get { return m_EventTimestamp; }
			set { m_EventTimestamp = value; }
		}

		/// <summary>
		/// A null SnapshotId leaves Guid.Empty, which CopyBack then writes to the target.
		/// </summary>
		private Guid m_SnapshotId;
		public Guid SnapshotId
		{
			get { return m_SnapshotId; }
			set { m_SnapshotId = value; }
		}
	} 
	#endregion
}
