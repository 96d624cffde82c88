/*
 * Stores one run of a schedule: start and end times, file counts sent and received, message code,
 * source, phase and reason strings, the machine and thread that ran it, a status number, two batch
 * Guids and a raw byte payload. The values sit in the inherited Attributes collection, registered
 * in InitialiseAttributes before IsNull is built over them, and each typed property reads and
 * writes that collection by a key from the nested Attribute class. Links to a MessageQueue and a
 * TerminalId are held in Associated as single objects, and a further class-level entry ties the
 * run back to AEESchedule.
 */
using Garvidor.Common.BaseEntities;
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "AESHHI", "LEGACY_NET")]
	[Association("MessageQueue", "MessageQueue", 1, AggregationType.Composite, true)]
	[Association("TerminalId", "TerminalId", 1, AggregationType.Composite, true)]
	[Association("AeeSchedule_History", "AEESchedule", 1, AggregationType.None, false)]
	public class AeeSchedule_History : DocumentEntity
	{
        	private AeeSchedule_HistoryIsNull m_IsNull;
        	public AeeSchedule_HistoryIsNull IsNull
        	{get{return m_IsNull;}}

		///<summary>Only for internal use</summary>
		private void InitialiseAttributes()
		{
			// Strings are registered with size 255, while the value types and byte[] get 0. The
			// type given in each call is kept the same as the cast in the matching getter below.
			AddAttributeInfo(Attribute.ActualFilesReceived, 0, typeof(System.Int32));
			AddAttributeInfo(Attribute.C92MsgCode, 255, typeof(System.String));
			AddAttributeInfo(Attribute.C92MsgSource, 255, typeof(System.String));
			AddAttributeInfo(Attribute.C92Phase, 255, typeof(System.String));
			AddAttributeInfo(Attribute.C92ReasonCode, 255, typeof(System.String));
			AddAttributeInfo(Attribute.C92ReceivedFileCount, 0, typeof(System.Int32));
			AddAttributeInfo(Attribute.C92SendFileCount, 0, typeof(System.Int32));
			AddAttributeInfo(Attribute.EndTime, 0, typeof(System.DateTime));
			AddAttributeInfo(Attribute.ExpectedFilesSent, 0, typeof(System.Int32));
			// The two batch keys are Guids, so their getters unbox and throw on a null stored
			// value rather than return Guid.Empty.
			AddAttributeInfo(Attribute.Exported_DREP_Batch_FK, 0, typeof(System.Guid));
			AddAttributeInfo(Attribute.Imported_DREP_Batch_FK, 0, typeof(System.Guid));
			AddAttributeInfo(Attribute.MachineName, 255, typeof(System.String));
			AddAttributeInfo(Attribute.MachineThreadId, 255, typeof(System.String));
			// RunDetails is the only binary attribute; its getter uses as byte[], so a null or
			// non-array stored value comes back as null.
			AddAttributeInfo(Attribute.RunDetails, 0, typeof(System.Byte[]));
			AddAttributeInfo(Attribute.ScheduleStatus_FK, 0, typeof(System.Int32));
			AddAttributeInfo(Attribute.StartTime, 0, typeof(System.DateTime));
		}

		///<summary>Construktor for AeeSchedule_History</summary>
		public AeeSchedule_History():base()
		{
			InitialiseAttributes();
		m_IsNull= new AeeSchedule_HistoryIsNull(Attributes);
		}
		public int ActualFilesReceived
		{
			get
			{
				// All numeric, date and Guid getters in this class unbox with a direct cast. A
				// null stored value throws NullReferenceException, and a boxed value of another
				// type throws InvalidCastException; for example, a boxed long 5 does not unbox to
				// int.
				return (int) Attributes[Attribute.ActualFilesReceived].Value;
			}
			set
			{
				Attributes[Attribute.ActualFilesReceived].Value = value;
			}
		}
		public string C92MsgCode
		{
			get
			{
				// String getters use as, so a null or non-string stored value reads back as null
				// instead of throwing.
				return Attributes[Attribute.C92MsgCode].Value as string;
			}
			set
			{
				Attributes[Attribute.C92MsgCode].Value = value;
			}
		}
		public string C92MsgSource
		{
			get
			{
				return Attributes[Attribute.C92MsgSource].Value as string;
			}
			set
			{
				Attributes[Attribute.C92MsgSource].Value = value;
			}
		}
		public string C92Phase
		{
			get
			{
				return Attributes[Attribute.C92Phase].Value as string;
			}
			set
			{
				Attributes[Attribute.C92Phase].Value = value;
			}
		}
		public string C92ReasonCode
		{
			get
			{
				return Attributes[Attribute.C92ReasonCode].Value as string;
			}
			set
			{
				Attributes[Attribute.C92ReasonCode].Value = value;
			}
		}
		public int C92ReceivedFileCount
		{
			get
			{
				return (int) Attributes[Attribute.C92ReceivedFileCount].Value;
			}
			set
			{
				Attributes[Attribute.C92ReceivedFileCount].Value = value;
			}
		}
		public int C92SendFileCount
		{
			get
			{
				return (int) Attributes[Attribute.C92SendFileCount].Value;
			}
			set
			{
				Attributes[Attribute.C92SendFileCount].Value = value;
			}
		}
		public System.DateTime EndTime
		{
			get
			{
				return (System.DateTime) Attributes[Attribute.EndTime].Value;
			}
			set
			{
				Attributes[Attribute.EndTime].Value = value;
			}
		}
		public int ExpectedFilesSent
		{
			get
			{
				return (int) Attributes[Attribute.ExpectedFilesSent].Value;
			}
			set
			{
				Attributes[Attribute.ExpectedFilesSent].Value = value;
			}
		}
		public System.Guid Exported_DREP_Batch_FK
		{
			get
			{
				return (System.Guid) Attributes[Attribute.Exported_DREP_Batch_FK].Value;
			}
			set
			{
				Attributes[Attribute.Exported_DREP_Batch_FK].Value = value;
			}
		}
		public System.Guid Imported_DREP_Batch_FK
		{
			get
			{
				return (System.Guid) Attributes[Attribute.Imported_DREP_Batch_FK].Value;
			}
			set
			{
				Attributes[Attribute.Imported_DREP_Batch_FK].Value = value;
			}
		}
		public string MachineName
		{
			get
			{
				return Attributes[Attribute.MachineName].Value as string;
			}
			set
			{
				Attributes[Attribute.MachineName].Value = value;
			}
		}
		public string MachineThreadId
		{
			get
			{
				return Attributes[Attribute.MachineThreadId].Value as string;
			}
			set
			{
				Attributes[Attribute.MachineThreadId].Value = value;
			}
		}
		public byte[] RunDetails
		{
			get
			{
				return Attributes[Attribute.RunDetails].Value as byte[];
			}
			set
			{
				Attributes[Attribute.RunDetails].Value = value;
			}
		}
		public int ScheduleStatus_FK
		{
			get
			{
				return (int) Attributes[Attribute.ScheduleStatus_FK].Value;
			}
			set
			{
				Attributes[Attribute.ScheduleStatus_FK].Value = value;
			}
		}
		public System.DateTime StartTime
		{
			get
			{
				return (System.DateTime) Attributes[Attribute.StartTime].Value;
			}
			set
			{
				Attributes[Attribute.StartTime].Value = value;
			}
		}
		public MessageQueue MessageQueue
		{
			// Reads the link as one object but writes it through the list view with Replace, so
			// both views of the same Associated entry are used.
			get {return (MessageQueue) Associated[Association.MessageQueue].AsObject; }
			set {Associated[Association.MessageQueue].AsList.Replace(value); }
		}
		public TerminalId TerminalId
		{
			// Same single-link pattern as MessageQueue, keyed by Association.TerminalId.
			get {return (TerminalId) Associated[Association.TerminalId].AsObject; }
			set {Associated[Association.TerminalId].AsList.Replace(value); }
		}
	/// <summary>
	/// The new modifier hides any same-named nested class inherited from DocumentEntity, so an
	/// unqualified Attribute inside this class means these keys.
	/// </summary>
	public new  static class Attribute 
	{
			public const string ActualFilesReceived = "ActualFilesReceived";
			public const string C92MsgCode = "C92MsgCode";
			public const string C92MsgSource = "C92MsgSource";
			public const string C92Phase = "C92Phase";
			public const string C92ReasonCode = "C92ReasonCode";
			public const string C92ReceivedFileCount = "C92ReceivedFileCount";
			public const string C92SendFileCount = "C92SendFileCount";
			public const string EndTime = "EndTime";
			public const string ExpectedFilesSent = "ExpectedFilesSent";
			public const string Exported_DREP_Batch_FK = "Exported_DREP_Batch_FK";
			public const string Imported_DREP_Batch_FK = "Imported_DREP_Batch_FK";
			public const string MachineName = "MachineName";
			public const string MachineThreadId = "MachineThreadId";
			public const string RunDetails = "RunDetails";
			public const string ScheduleStatus_FK = "ScheduleStatus_FK";
			public const string StartTime = "StartTime";
	}

	/// <summary>
	/// These are keys into Associated; only the associations exposed as properties have an entry.
	/// </summary>
	public new  static class Association 
	{
			public const string MessageQueue = "MessageQueue";
			public const string TerminalId = "TerminalId";
	}


	}
}
