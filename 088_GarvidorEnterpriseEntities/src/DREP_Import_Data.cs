/*
 * Holds one data item of an import batch: its raw bytes, the data type names on the hub and AEE
 * sides, a sequence number, a status, creation and import times, a statistics flag, a stored data
 * key and a terminal id. Each item links to its parent through the Batch property, and it is the
 * parent end of the Data link declared by DREP_Import_Log. The records therefore form a chain from
 * batch to item to log entry. Attribute and association values live in inherited collections keyed
 * by string, registered in the constructor before the IsNull view is built.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[PersistenceInfo("OBID", "DREPID", "DREP_Net")]
	[Serializable]
	[Association("Batch", "DREP_Import_Batch", 1, AggregationType.Composite, true)]
	[Association("Data", "DREP_Import_Log", 1, AggregationType.Composite, false)]
	public class DREP_Import_Data : DocumentEntity
	{
		public static class Attribute
		{
			public const string AEE_DataType = "AEE_DataType";
			public const string CreationDate = "CreationDate";
			public const string Data = "Data";
			public const string DREP_Status = "DREP_Status";
			public const string Hub_DataType = "Hub_DataType";
			public const string ImportEndTime = "ImportEndTime";
			public const string ImportStartTime = "ImportStartTime";
			public const string SequenceNumber = "SequenceNumber";
			public const string StatisticsRecorded = "StatisticsRecorded";
			public const string StoredDataKey = "StoredDataKey";
			public const string TerminalID = "TerminalID";
		}
		public static class Association
		{
			public const string Batch = "Batch";
		}
		private DREP_Import_DataIsNull m_IsNull;
		public DREP_Import_DataIsNull IsNull
		{
			get { return m_IsNull;}
		}
		private void InitialiseAttributes()
		{
			AddAttributeInfo("AEE_DataType", 255, typeof(string));
			AddAttributeInfo("CreationDate", 0, typeof(System.DateTime));
			// Data is the only byte-array attribute in this document and is registered with 0,
			// like the other non-string entries.
			AddAttributeInfo("Data", 0, typeof(byte[]));
			AddAttributeInfo("DREP_Status", 0, typeof(DREPStatusEnum));
			AddAttributeInfo("Hub_DataType", 255, typeof(string));
			AddAttributeInfo("ImportEndTime", 0, typeof(System.DateTime));
			AddAttributeInfo("ImportStartTime", 0, typeof(System.DateTime));
			// SequenceNumber is an int read with a direct cast, so reading an item whose number
			// was never set throws.
			AddAttributeInfo("SequenceNumber", 0, typeof(int));
			AddAttributeInfo("StatisticsRecorded", 0, typeof(bool));
			AddAttributeInfo("StoredDataKey", 0, typeof(System.Guid));
			AddAttributeInfo("TerminalID", 8, typeof(string));
		}
		public DREP_Import_Data()
		{
			InitialiseAttributes();
			m_IsNull = new DREP_Import_DataIsNull(Attributes);
		}

		public string AEE_DataType
		{
			get { return Attributes["AEE_DataType"].Value as string; }
			set { Attributes["AEE_DataType"].Value = value; }
		}
		public System.DateTime CreationDate
		{
			get { return (System.DateTime)Attributes["CreationDate"].Value; }
			set { Attributes["CreationDate"].Value = value; }
		}
		public byte[] Data
		{
			// Read with as, so the getter gives null rather than throwing when no bytes are
			// stored.
			get { return Attributes["Data"].Value as byte[]; }
			set { Attributes["Data"].Value = value; }
		}
		public DREPStatusEnum DREP_Status
		{
			get { return (DREPStatusEnum)Attributes["DREP_Status"].Value; }
			set { Attributes["DREP_Status"].Value = value; }
		}
		public string Hub_DataType
		{
			get { return Attributes["Hub_DataType"].Value as string; }
			set { Attributes["Hub_DataType"].Value = value; }
		}
		public System.DateTime ImportEndTime
		{
			get { return (System.DateTime)Attributes["ImportEndTime"].Value; }
			set { Attributes["ImportEndTime"].Value = value; }
		}
		public System.DateTime ImportStartTime
		{
			get { return (System.DateTime)Attributes["ImportStartTime"].Value; }
			set { Attributes["ImportStartTime"].Value = value; }
		}
		public int SequenceNumber
		{
			get { return (int)Attributes["SequenceNumber"].Value; }
			set { Attributes["SequenceNumber"].Value = value; }
		}
		public bool StatisticsRecorded
		{
			get { return (bool)Attributes["StatisticsRecorded"].Value; }
			set { Attributes["StatisticsRecorded"].Value = value; }
		}
		public System.Guid StoredDataKey
		{
			get { return (System.Guid)Attributes["StoredDataKey"].Value; }
			set { Attributes["StoredDataKey"].Value = value; }
		}
		public string TerminalID
		{
			get { return Attributes["TerminalID"].Value as string; }
			set { Attributes["TerminalID"].Value = value; }
		}
		/// <summary>
		/// Getter and setter both address the Associated entry keyed Batch, the same role name that
		/// DREP_Import_Batch declares for its side of this link.
		/// </summary>
		public DREP_Import_Batch Batch
		{
			get { return (DREP_Import_Batch)Associated["Batch"].AsObject;}
			set { Associated["Batch"].AsList.Replace(value);}
		}
	}
}
