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
	}
}
