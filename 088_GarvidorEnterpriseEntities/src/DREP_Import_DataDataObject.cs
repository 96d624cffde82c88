using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    #region Code

    /// <summary>
    /// A plain .NET data class that represents a row of data from the DREP_Import_Data entity. It can be used to transmit entity data between client and server.
    /// </summary>
    [Serializable]
    public class DREP_Import_DataDataObject
    {
        public DREP_Import_DataDataObject(DREP_Import_Data copyFrom)
        {
            m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.AEE_DataType)
				m_AEE_DataType = copyFrom.AEE_DataType;
			if (!copyFrom.IsNull.CreationDate)
				m_CreationDate = copyFrom.CreationDate;
			if (!copyFrom.IsNull.Data)
				m_Data = copyFrom.Data;
			if (!copyFrom.IsNull.DREP_Status)
				m_DREP_Status = copyFrom.DREP_Status;
			if (!copyFrom.IsNull.Hub_DataType)
				m_Hub_DataType = copyFrom.Hub_DataType;
			if (!copyFrom.IsNull.ImportEndTime)
				m_ImportEndTime = copyFrom.ImportEndTime;
			if (!copyFrom.IsNull.ImportStartTime)
				m_ImportStartTime = copyFrom.ImportStartTime;
			if (!copyFrom.IsNull.SequenceNumber)
				m_SequenceNumber = copyFrom.SequenceNumber;
			if (!copyFrom.IsNull.StatisticsRecorded)
				m_StatisticsRecorded = copyFrom.StatisticsRecorded;
			if (!copyFrom.IsNull.StoredDataKey)
				m_StoredDataKey = copyFrom.StoredDataKey;
			if (!copyFrom.IsNull.TerminalID)
				m_TerminalID = copyFrom.TerminalID;
        }

        public DREP_Import_DataDataObject()
        {
        }


        public void CopyBack(DREP_Import_Data copyTo)
        {
            copyTo.OID.OBID = m_OBID;
			copyTo.AEE_DataType = m_AEE_DataType;
			if (m_CreationDate != System.DateTime.MinValue)
				copyTo.CreationDate = m_CreationDate;
			copyTo.Data = m_Data;
			copyTo.DREP_Status = m_DREP_Status;
			copyTo.Hub_DataType = m_Hub_DataType;
			if (m_ImportEndTime != System.DateTime.MinValue)
				copyTo.ImportEndTime = m_ImportEndTime;
			if (m_ImportStartTime != System.DateTime.MinValue)
				copyTo.ImportStartTime = m_ImportStartTime;
			copyTo.SequenceNumber = m_SequenceNumber;
			copyTo.StatisticsRecorded = m_StatisticsRecorded;
			if (m_StoredDataKey != System.Guid.Empty)
				copyTo.StoredDataKey = m_StoredDataKey;
			copyTo.TerminalID = m_TerminalID;
        }

        private System.Guid m_OBID = System.Guid.Empty;

        /// <summary>
        /// Object id of the entity. Required to update an existing object in the database.
        /// </summary>
        /// <remarks>
        /// Declared in base entity
        /// </remarks>
        public System.Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }


		private string m_AEE_DataType;
		/// <summary>
		/// Copy of the value of DREP_Import_Data.AEE_DataType
		/// </summary>
		/// <remarks>
		/// A programmer-defined value used to determine which entity type stored the original data, e.g., StandardEstimate, PriceUpdate, Claim, Customer, Terminal, etc.
		/// </remarks>
		/// <remarks>
		/// Persistence mode: Persistent
		/// </remarks>
		public string AEE_DataType
		{
			get { return m_AEE_DataType; }
			set { m_AEE_DataType = value; }
		}

		private System.DateTime m_CreationDate;
		/// <summary>
		/// Copy of the value of DREP_Import_Data.CreationDate
		/// </summary>
		/// <remarks>
		/// The date on which this instance was created.
		/// </remarks>
		/// <remarks>
		/// Persistence mode: Persistent
		/// </remarks>
		public System.DateTime CreationDate
		{
			get { return m_CreationDate; }
			set { m_CreationDate = value; }
		}

		private byte[] m_Data;
		/// <summary>
		/// Copy of the value of DREP_Import_Data.Data
		/// </summary>
		/// <remarks>
		/// The DRS-formatted version of the data. If the Import process cannot successfully import the data, it will set the DREP_Status to DREP_Error and copy a text description of the cause of the failure into this field. In that case, this field may not be in DRS format at all, because the Import process doesn't have to know the DRS format or be able to parse the input data. The text description of the error should be helpful to an administrator who is monitoring the imported data.
		///&lt;p&gt;
		///We can currently only send messages containing byte arrays. This is a built-in capability of .NET Remoting.
		/// </remarks>
		/// <remarks>
		/// Persistence mode: Persistent
		/// </remarks>
		public byte[] Data
		{
			get { return m_Data; }
			set { m_Data = value; }
		}

		private DREPStatusEnum m_DREP_Status;
		/// <summary>
		/// Copy of the value of DREP_Import_Data.DREP_Status
		/// </summary>
		/// <remarks>
		/// Status of the import process.
		///&lt;p&gt;
		///This is a SERIOUS BREAK WITH RELATIONAL PRACTICE. We are trying to preserve source data. We cannot extract identifying information from the source because that would require idempotence checks which are only available to Hub. So we represent our own integer type bit field for status.
		/// </remarks>
		/// <remarks>
		/// Persistence mode: Persistent
		/// </remarks>
		public DREPStatusEnum DREP_Status
		{
			get { return m_DREP_Status; }
			set { m_DREP_Status = value; }
		}

		private string m_Hub_DataType;
		/// <summary>
		/// Copy of the value of DREP_Import_Data.Hub_DataType
		/// </summary>
		/// <remarks>
		/// The Hub object class that contains the data for the Export process to convert into the Export Format. This is the source data class, the original object class.
		/// </remarks>
		/// <remarks>
		/// Persistence mode: Persistent
		/// </remarks>
		public string Hub_DataType
		{
			get { return m_Hub_DataType; }
			set { m_Hub_DataType = value; }
		}

		private System.DateTime m_ImportEndTime;
		/// <summary>
		/// Copy of the value of DREP_Import_Data.ImportEndTime
		/// </summary>
		/// <remarks>
		/// The date and time in GMT when the import process ended. This is NULL if the import process ended in failure.
		/// </remarks>
		/// <remarks>
		/// Persistence mode: Persistent
		/// </remarks>
		public System.DateTime ImportEndTime
		{
			get { return m_ImportEndTime; }
			set { m_ImportEndTime = value; }
		}

		private System.DateTime m_ImportStartTime;
		/// <summary>
		/// Copy of the value of DREP_Import_Data.ImportStartTime
		/// </summary>
		/// <remarks>
		/// The date and time in GMT when the import process began. Because this object is only created at the time the import process begins and it has this field, it is not possible to have a DREP_Import_Data object without an import start time.
		/// </remarks>
		/// <remarks>
		/// Persistence mode: Persistent
		/// </remarks>
		public System.DateTime ImportStartTime
		{
			get { return m_ImportStartTime; }
			set { m_ImportStartTime = value; }
		}

		private int m_SequenceNumber;
		/// <summary>
		/// Copy of the value of DREP_Import_Data.SequenceNumber
		/// </summary>
		/// <remarks>
		/// The sequence number of the data for a particular export as determined by the DREP server application. This is the "current" sequence number at the time the data arrives. It is not changed if the status changes to DREP_EXPORTED+DREP_ACKED or is reset to DREP_UNPROCESSED by the RepublishData feature. The Export process queries the DREP database for objects in sequential order as determined by this field for each distinct TerminalID and does not query until the last object found is DREP_EXPORTED+DREP_ACKED or DREP_UNSENDABLE. When SequenceNumber is 0, it means that the object should not be exported at all, and should be ignored by the Export process. This is for objects imported before the export terminal was activated.
		/// </remarks>
		/// <remarks>
		/// Persistence mode: Persistent
		/// </remarks>
		public int SequenceNumber
		{
			get { return m_SequenceNumber; }
			set { m_SequenceNumber = value; }
		}

		private bool m_StatisticsRecorded;
		/// <summary>
		/// Copy of the value of DREP_Import_Data.StatisticsRecorded
		/// </summary>
		/// <remarks>
		/// Determines whether or not statistics were recorded. Statistics are recorded by the Management Console when it consumes the DREP_Import_Data record. Each record must only be recorded once, or the statistics will be inaccurate.
		/// </remarks>
		/// <remarks>
		/// Persistence mode: Persistent
		/// </remarks>
		public bool StatisticsRecorded
		{
			get { return m_StatisticsRecorded; }
			set { m_StatisticsRecorded = value; }
		}

		private System.Guid m_StoredDataKey;
		/// <summary>
		/// Copy of the value of DREP_Import_Data.StoredDataKey
		/// </summary>
		/// <remarks>
		/// The StorageId of the data object that was used in case it costs to deserialize. The virtual property DataObject will access the data we sent into Import on the fly when it needs to deserialize it to access an object inside.
		/// </remarks>
		/// <remarks>
		/// Persistence mode: Persistent
		/// </remarks>
		public System.Guid StoredDataKey
		{
			get { return m_StoredDataKey; }
			set { m_StoredDataKey = value; }
		}

		private string m_TerminalID;
		/// <summary>
		/// Copy of the value of DREP_Import_Data.TerminalID
		/// </summary>
		/// <remarks>
		/// Terminal ID - uniquely identifies any remote computer that needs to send or receive data through the Hub.
		///&lt;p&gt;
		///The TerminalID is intended for eventual standardization for the purpose of globally identifying any CIECA-compliant terminal with any CIECA-compliant Hub.
		/// </remarks>
		/// <remarks>
		/// Persistence mode: Persistent
		/// </remarks>
		public string TerminalID
		{
			get { return m_TerminalID; }
			set { m_TerminalID = value; }
		}
    }

    #endregion
}
