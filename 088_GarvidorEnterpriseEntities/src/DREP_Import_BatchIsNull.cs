/*
 * Eleven bool properties report whether individual attributes are null. Each looks up its own name
 * as a literal key in the inherited m_Attributes table and compares the entry's Value with null,
 * recomputing on every read.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class DREP_Import_BatchIsNull : IsNullHelper
	{
		public DREP_Import_BatchIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool DataImportStatus
		{
			get
			{
				return	m_Attributes["DataImportStatus"].Value == null;
			}
		}
		
		public bool HubClientMachine
		{
			get
			{
				return	m_Attributes["HubClientMachine"].Value == null;
			}
		}
		
		/// <summary>
		/// The key ends in ThreadId while ImportClientThread below has no Id suffix; each key must
		/// match the stored attribute name exactly as written.
		/// </summary>
		public bool HubClientThreadId
		{
			get
			{
				return	m_Attributes["HubClientThreadId"].Value == null;
			}
		}
		
		public bool HubConnectionEnd
		{
			get
			{
				return	m_Attributes["HubConnectionEnd"].Value == null;
			}
		}
		
		public bool HubConnectionStart
		{
			get
			{
				return	m_Attributes["HubConnectionStart"].Value == null;
			}
		}
		
		public bool HubConnectionStatus
		{
			get
			{
				return	m_Attributes["HubConnectionStatus"].Value == null;
			}
		}
		
		public bool ImportClientMachine
		{
			get
			{
				return	m_Attributes["ImportClientMachine"].Value == null;
			}
		}
		
		public bool ImportClientThread
		{
			get
			{
				return	m_Attributes["ImportClientThread"].Value == null;
			}
		}
		
		public bool ImportEnd
		{
			get
			{
				return	m_Attributes["ImportEnd"].Value == null;
			}
		}
		
		public bool ImportStart
		{
			get
			{
				return	m_Attributes["ImportStart"].Value == null;
			}
		}
		
		/// <summary>
		/// TerminalID is spelled with a capital ID, the same key used in the other DREP import
		/// classes.
		/// </summary>
		public bool TerminalID
		{
			get
			{
				return	m_Attributes["TerminalID"].Value == null;
			}
		}
	}
}
