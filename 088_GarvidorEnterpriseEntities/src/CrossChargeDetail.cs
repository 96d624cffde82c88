/*
 * The CrossChargeDetail entity: its attributes are the columns its DataObject and IsNull twins carry, its
 * associations the roles the entities beside it declare towards it.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "CROSSC", "LEGACY_NET")]
	[Association("WorkProvider", "WorkProvider", 1, AggregationType.Aggregation, true)]
	[Association("VirtualCode", "MasterList_CustomerNumber", 1, AggregationType.Aggregation, true)]
	public class CrossChargeDetail : DocumentEntity
	{
		private CrossChargeDetailIsNull m_IsNull;
		public CrossChargeDetailIsNull IsNull
		{
			get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
		}

		public CrossChargeDetail()
		{
			InitialiseAttributes();
			m_IsNull = new CrossChargeDetailIsNull(Attributes);
		}

		public static class Association
		{
		}

		public static class Attribute
		{
		}

		public WorkProvider WorkProvider
		{
			get { return (WorkProvider)Associated["WorkProvider"].AsObject; }
			set { Associated["WorkProvider"].AsList.Replace(value); }
		}

		public MasterList_CustomerNumber VirtualCode
		{
			get { return (MasterList_CustomerNumber)Associated["VirtualCode"].AsObject; }
			set { Associated["VirtualCode"].AsList.Replace(value); }
		}
	}
}
