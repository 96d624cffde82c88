/*
 * Records one log entry for an import data item: a Details text and an entry date, with a Data
 * property that links the entry to its item. It is the last step of the batch, item and log chain.
 * The constructor registers both attribute keys before it builds the IsNull view.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[PersistenceInfo("OBID", "DREPIL", "DREP_Net")]
	[Serializable]
	[Association("Data", "DREP_Import_Data", 1, AggregationType.Composite, true)]
	public class DREP_Import_Log : DocumentEntity
	{
		public static class Attribute
		{
			public const string Details = "Details";
			public const string EntryDate = "EntryDate";
		}
		public static class Association
		{
			public const string Data = "Data";
		}
		private DREP_Import_LogIsNull m_IsNull;
		public DREP_Import_LogIsNull IsNull
		{
			get { return m_IsNull;}
		}
		private void InitialiseAttributes()
		{
			AddAttributeInfo("Details", 1024, typeof(string));
			AddAttributeInfo("EntryDate", 0, typeof(System.DateTime));
		}
		public DREP_Import_Log()
		{
			InitialiseAttributes();
			m_IsNull = new DREP_Import_LogIsNull(Attributes);
		}

		public string Details
		{
			get { return Attributes["Details"].Value as string; }
			set { Attributes["Details"].Value = value; }
		}
		public System.DateTime EntryDate
		{
			get { return (System.DateTime)Attributes["EntryDate"].Value; }
			set { Attributes["EntryDate"].Value = value; }
		}
		/// <summary>
		/// Reads the single-object view of the Data association entry, and writes by replacing the
		/// contents of its list view.
		/// </summary>
		public DREP_Import_Data Data
		{
			get { return (DREP_Import_Data)Associated["Data"].AsObject;}
			set { Associated["Data"].AsList.Replace(value);}
		}
	}
}
