/*
 * Records one DREP_Import_Batch: its data import status, the hub connection's client machine,
 * thread, start, end and status, the import client's machine and thread, the import start and end,
 * and the terminal identifier. The constructor copies the identifier, then each column that
 * DREP_Import_Batch's IsNull does not flag. Unset strings stay null, unset times stay
 * DateTime.MinValue, and unset statuses stay the DREPStatusEnum value with underlying number 0.
 * CopyBack writes the identifier to the target's OID and then all eleven columns unconditionally.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for DREP_Import_BatchDataObject.
	/// </summary>
	[Serializable]
	public class DREP_Import_BatchDataObject
	{
        private System.Guid m_OBID = System.Guid.Empty;
        public System.Guid OBID { get { return m_OBID; } set { m_OBID = value; } }

		///<summary>
		/// Creates a DREP_Import_BatchDataObject dataobject out of a DREP_Import_Batch business object
		///</summary>
		///<returns>The created DREP_Import_BatchDataObject</returns>
		public DREP_Import_BatchDataObject(DREP_Import_Batch copyFrom)
		{
            // The identifier is copied before any guard, so a null copyFrom throws
            // NullReferenceException here.
            m_OBID = copyFrom.OBID;
			#region Copy all public scalar properties
			// Both status columns use DREPStatusEnum. A null one leaves default(DREPStatusEnum).
			if (!copyFrom.IsNull.DataImportStatus) m_DataImportStatus = copyFrom.DataImportStatus;
			if (!copyFrom.IsNull.HubClientMachine) m_HubClientMachine = copyFrom.HubClientMachine;
			if (!copyFrom.IsNull.HubClientThreadId) m_HubClientThreadId = copyFrom.HubClientThreadId;
			// The hub connection's end and start are copied independently. Nothing here checks
			// their order, and an end that is null while the start is set stays DateTime.MinValue.
			if (!copyFrom.IsNull.HubConnectionEnd) m_HubConnectionEnd = copyFrom.HubConnectionEnd;
			if (!copyFrom.IsNull.HubConnectionStart) m_HubConnectionStart = copyFrom.HubConnectionStart;
			if (!copyFrom.IsNull.HubConnectionStatus) m_HubConnectionStatus = copyFrom.HubConnectionStatus;
			if (!copyFrom.IsNull.ImportClientMachine) m_ImportClientMachine = copyFrom.ImportClientMachine;
			if (!copyFrom.IsNull.ImportClientThread) m_ImportClientThread = copyFrom.ImportClientThread;
			// The import times follow the same rule as the hub times. For example, a batch with
			// ImportStart set and ImportEnd null yields an ImportEnd of DateTime.MinValue.
			if (!copyFrom.IsNull.ImportEnd) m_ImportEnd = copyFrom.ImportEnd;
			if (!copyFrom.IsNull.ImportStart) m_ImportStart = copyFrom.ImportStart;
			if (!copyFrom.IsNull.TerminalID) m_TerminalID = copyFrom.TerminalID;
			#endregion
		}

        /// <summary>
        /// Creates an object whose identifier is Guid.Empty and whose eleven columns are at their
        /// defaults until they are assigned.
        /// </summary>
        public DREP_Import_BatchDataObject()
        {
        }
        
		/// <summary>
		/// The thread identifiers are strings like the machine names. Nothing here parses or
		/// validates them.
		/// </summary>
		private DREPStatusEnum m_DataImportStatus;
		private string m_HubClientMachine;
		private string m_HubClientThreadId;
		private System.DateTime m_HubConnectionEnd;
		private System.DateTime m_HubConnectionStart;
		private DREPStatusEnum m_HubConnectionStatus;
		private string m_ImportClientMachine;
		private string m_ImportClientThread;
		private System.DateTime m_ImportEnd;
		private System.DateTime m_ImportStart;
		private string m_TerminalID;

		///<summary>
		/// Copies the data of the DataObject back to a given business object
		///</summary>
		public void CopyBack(DREP_Import_Batch copyTo)
		{
            // The identity goes to copyTo.OID.OBID first, then the columns in declaration order,
            // each written whatever the source's null state was.
            copyTo.OID.OBID = m_OBID;
			copyTo.DataImportStatus = m_DataImportStatus;
			copyTo.HubClientMachine = m_HubClientMachine;
			copyTo.HubClientThreadId = m_HubClientThreadId;
			// A hub connection time that was null on read is written here as DateTime.MinValue.
			copyTo.HubConnectionEnd = m_HubConnectionEnd;
			copyTo.HubConnectionStart = m_HubConnectionStart;
			copyTo.HubConnectionStatus = m_HubConnectionStatus;
			copyTo.ImportClientMachine = m_ImportClientMachine;
			copyTo.ImportClientThread = m_ImportClientThread;
			copyTo.ImportEnd = m_ImportEnd;
			copyTo.ImportStart = m_ImportStart;
			copyTo.TerminalID = m_TerminalID;
		}

			#region Public DataImportStatus column property
		///<summary>
		/// Gets or sets the DataImportStatus
		/// </summary>
		public DREPStatusEnum DataImportStatus
		{
			get {return m_DataImportStatus ;}
			set { m_DataImportStatus = value; }
		}
		#endregion
			#region Public HubClientMachine column property (VARCHAR)
		/// <summary>
		/// Gets or sets the HubClientMachine
		/// </summary>
		public string HubClientMachine
		{
			get {return m_HubClientMachine ;}
			set { m_HubClientMachine = value; }
		}
		#endregion
			#region Public HubClientThreadId column property (VARCHAR)
		/// <summary>
		/// Gets or sets the HubClientThreadId
		/// </summary>
		public string HubClientThreadId
		{
			get {return m_HubClientThreadId ;}
			set { m_HubClientThreadId = value; }
		}
		#endregion
			#region Public HubConnectionEnd column property (DATETIME)
		/// <summary>
		/// Gets or sets the HubConnectionEnd
		/// </summary>
		public System.DateTime HubConnectionEnd
		{
			get {return m_HubConnectionEnd ;}
			set { m_HubConnectionEnd = value; }
		}
		#endregion
			#region Public HubConnectionStart column property (DATETIME)
		/// <summary>
		/// Gets or sets the HubConnectionStart
		/// </summary>
		public System.DateTime HubConnectionStart
		{
			get {return m_HubConnectionStart ;}
			set { m_HubConnectionStart = value; }
		}
		#endregion
			#region Public HubConnectionStatus column property (INT)
		/// <summary>
		/// Gets or sets the HubConnectionStatus
		/// </summary>
		public DREPStatusEnum HubConnectionStatus
		{
			// This property shares DREPStatusEnum with DataImportStatus, but the two are stored
			// and copied independently.
			get {return m_HubConnectionStatus ;}
			set { m_HubConnectionStatus = value; }
		}
		#endregion
			#region Public ImportClientMachine column property (VARCHAR)
		/// <summary>
		/// Gets or sets the ImportClientMachine
		/// </summary>
		public string ImportClientMachine
		{
			get {return m_ImportClientMachine ;}
			set { m_ImportClientMachine = value; }
		}
		#endregion
			#region Public ImportClientThread column property
		/// <summary>
		/// Gets or sets the ImportClientThread
		/// </summary>
		public string ImportClientThread
		{
			get {return m_ImportClientThread ;}
			set { m_ImportClientThread = value; }
		}
		#endregion
			#region Public ImportEnd column property (DATETIME)
		/// <summary>
		/// Gets or sets the ImportEnd
		/// </summary>
		public System.DateTime ImportEnd
		{
			get {return m_ImportEnd ;}
			set { m_ImportEnd = value; }
		}
		#endregion
			#region Public ImportStart column property (DATETIME)
		/// <summary>
		/// Gets or sets the ImportStart
		/// </summary>
		public System.DateTime ImportStart
		{
			get {return m_ImportStart ;}
			set { m_ImportStart = value; }
		}
		#endregion
			#region Public TerminalID column property (VARCHAR)
		/// <summary>
		/// Gets or sets the TerminalID
		/// </summary>
		public string TerminalID
		{
			// The terminal identifier is passed through unchanged. A null string stays null across
			// the round trip.
			get {return m_TerminalID ;}
			set { m_TerminalID = value; }
		}
		#endregion

	}
}
