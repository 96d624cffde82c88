/*
 * Defines a link record pairing a work provider with a terminal id, holding only these two
 * associations. Like the part-supplier link, each property gets its entry with AsObject and sets
 * it by calling Replace on that entry's list view.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[Association("TerminalId", "TerminalId", 1, AggregationType.None, true)]
	[Association("WorkProvider", "WorkProvider", 1, AggregationType.None, true)]
	[PersistenceInfo("OBID", "WPVTRM", "ADMIN_NET")]
	public class WorkProvider_TerminalID : DocumentEntity
	{
		private WorkProvider_TerminalIDIsNull m_IsNull;
		public WorkProvider_TerminalIDIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
		}

		public WorkProvider_TerminalID() : base()
		{
			InitialiseAttributes();
			// Built over an Attributes collection that stays empty, since InitialiseAttributes
			// adds nothing.
			m_IsNull = new WorkProvider_TerminalIDIsNull(Attributes);
		}

		public TerminalId TerminalId
		{
			get { return (TerminalId) Associated["TerminalId"].AsObject; }
			set
			{
				// Replaces through the list view of the entry that the getter reads as a single
				// object.
				Associated["TerminalId"].AsList.Replace(value);
			}
		}

		public WorkProvider WorkProvider
		{
			get { return (WorkProvider) Associated["WorkProvider"].AsObject; }
			set
			{
				Associated["WorkProvider"].AsList.Replace(value);
			}
		}
        

      	public static class Association
		{
			public const string TerminalId = "TerminalId";
			public const string WorkProvider = "WorkProvider";
		}
    }
}
