/*
 * Records one import batch of the estimate data exchange: hub connection start, end and status,
 * import start, end and status, the machine and thread names of the hub and import clients, and a
 * terminal id. Besides its typed attribute entries, it carries two navigable links, Session and
 * Company, each to a single related record. It is also the parent end of the Batch link that
 * DREP_Import_Data declares. Properties read and write inherited Attributes and Associated entries
 * by string key, and the constructor registers the attribute keys before building the IsNull view.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[PersistenceInfo("OBID", "DREPIB", "DREP_Net")]
	[Serializable]
	[Association("Session", "AeeSessionHistory", 1, AggregationType.Composite, true)]
	[Association("Company", "AeeBusRole", 1, AggregationType.Composite, true)]
	[Association("Batch", "DREP_Import_Data", 1, AggregationType.Composite, false)]
	public class DREP_Import_Batch : DocumentEntity
	{
		public static class Attribute
		{
			public const string DataImportStatus = "DataImportStatus";
			public const string HubClientMachine = "HubClientMachine";
			public const string HubClientThreadId = "HubClientThreadId";
			public const string HubConnectionEnd = "HubConnectionEnd";
			public const string HubConnectionStart = "HubConnectionStart";
			public const string HubConnectionStatus = "HubConnectionStatus";
			public const string ImportClientMachine = "ImportClientMachine";
			public const string ImportClientThread = "ImportClientThread";
			public const string ImportEnd = "ImportEnd";
			public const string ImportStart = "ImportStart";
			public const string TerminalID = "TerminalID";
		}
		/// <summary>
		/// Lists only Session and Company; there is no constant for the Batch role declared above.
		/// </summary>
		public static class Association
		{
			public const string Session = "Session";
			public const string Company = "Company";
		}
		private DREP_Import_BatchIsNull m_IsNull;
		public DREP_Import_BatchIsNull IsNull
		{
			get { return m_IsNull;}
		}
		private void InitialiseAttributes()
		{
			// DataImportStatus and HubConnectionStatus share DREPStatusEnum with each data item's
			// DREP_Status, so one set of values serves the hub connection, the batch and each
			// item.
			AddAttributeInfo("DataImportStatus", 0, typeof(DREPStatusEnum));
			AddAttributeInfo("HubClientMachine", 255, typeof(string));
			AddAttributeInfo("HubClientThreadId", 255, typeof(string));
			AddAttributeInfo("HubConnectionEnd", 0, typeof(System.DateTime));
			AddAttributeInfo("HubConnectionStart", 0, typeof(System.DateTime));
			AddAttributeInfo("HubConnectionStatus", 0, typeof(DREPStatusEnum));
			AddAttributeInfo("ImportClientMachine", 255, typeof(string));
			AddAttributeInfo("ImportClientThread", 255, typeof(string));
			AddAttributeInfo("ImportEnd", 0, typeof(System.DateTime));
			AddAttributeInfo("ImportStart", 0, typeof(System.DateTime));
			AddAttributeInfo("TerminalID", 8, typeof(string));
		}
		public DREP_Import_Batch()
		{
			InitialiseAttributes();
			m_IsNull = new DREP_Import_BatchIsNull(Attributes);
		}

		public DREPStatusEnum DataImportStatus
		{
			get { return (DREPStatusEnum)Attributes["DataImportStatus"].Value; }
			set { Attributes["DataImportStatus"].Value = value; }
		}
		public string HubClientMachine
		{
			get { return Attributes["HubClientMachine"].Value as string; }
			set { Attributes["HubClientMachine"].Value = value; }
		}
		public string HubClientThreadId
		{
			get { return Attributes["HubClientThreadId"].Value as string; }
			set { Attributes["HubClientThreadId"].Value = value; }
		}
		public System.DateTime HubConnectionEnd
		{
			get { return (System.DateTime)Attributes["HubConnectionEnd"].Value; }
			set { Attributes["HubConnectionEnd"].Value = value; }
		}
		public System.DateTime HubConnectionStart
		{
			get { return (System.DateTime)Attributes["HubConnectionStart"].Value; }
			set { Attributes["HubConnectionStart"].Value = value; }
		}
		public DREPStatusEnum HubConnectionStatus
		{
			get { return (DREPStatusEnum)Attributes["HubConnectionStatus"].Value; }
			set { Attributes["HubConnectionStatus"].Value = value; }
		}
		public string ImportClientMachine
		{
			get { return Attributes["ImportClientMachine"].Value as string; }
			set { Attributes["ImportClientMachine"].Value = value; }
		}
		public string ImportClientThread
		{
			get { return Attributes["ImportClientThread"].Value as string; }
			set { Attributes["ImportClientThread"].Value = value; }
		}
		public System.DateTime ImportEnd
		{
			get { return (System.DateTime)Attributes["ImportEnd"].Value; }
			set { Attributes["ImportEnd"].Value = value; }
		}
		public System.DateTime ImportStart
		{
			get { return (System.DateTime)Attributes["ImportStart"].Value; }
			set { Attributes["ImportStart"].Value = value; }
		}
		public string TerminalID
		{
			get { return Attributes["TerminalID"].Value as string; }
			set { Attributes["TerminalID"].Value = value; }
		}
		/// <summary>
		/// The getter reads the entry's single-object view, while the setter replaces the contents
		/// of its list view; both address the same Associated entry by the Session key.
		/// </summary>
		public AeeSessionHistory Session
		{
			get { return (AeeSessionHistory)Associated["Session"].AsObject;}
			set { Associated["Session"].AsList.Replace(value);}
		}
		public AeeBusRole Company
		{
			get { return (AeeBusRole)Associated["Company"].AsObject;}
			set { Associated["Company"].AsList.Replace(value);}
		}
	}
}
