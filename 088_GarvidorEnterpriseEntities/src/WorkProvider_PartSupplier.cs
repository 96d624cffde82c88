/*
 * Defines a link record joining one work provider to a part supplier, a rate group and a business
 * role. It has no attributes of its own, only four associations. Each property reads its
 * association entry as a single object and writes it by calling Replace on the same entry's list
 * view. The class therefore keeps no fields for these links.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[Association("RateGroup", "RateGroup", 1, AggregationType.None, true)]
	[Association("WorkProvider", "WorkProvider", 1, AggregationType.None, true)]
	[Association("AeeBusRole", "AeeBusRole", 1, AggregationType.None, true)]
	[Association("PartSupplier", "PartSupplier", 1, AggregationType.None, true)]
	[PersistenceInfo("OBID", "WPPSAC", "ADMIN_NET")]
	public class WorkProvider_PartSupplier : DocumentEntity
	{
		private WorkProvider_PartSupplierIsNull m_IsNull;
		public WorkProvider_PartSupplierIsNull IsNull
		{
			get { return m_IsNull; }
		}

		/// <summary>
		/// Registers nothing, since the record is made up only of its associations.
		/// </summary>
		private void InitialiseAttributes()
		{
		}

		public WorkProvider_PartSupplier() : base()
		{
			InitialiseAttributes();
			m_IsNull = new WorkProvider_PartSupplierIsNull(Attributes);
		}

		public RateGroup RateGroup
		{
			get { return (RateGroup) Associated["RateGroup"].AsObject; }
			set
			{
				// Writes through the list view of the same entry the getter reads with AsObject,
				// so get and set always address one association.
				Associated["RateGroup"].AsList.Replace(value);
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

		public AeeBusRole AeeBusRole
		{
			get { return (AeeBusRole) Associated["AeeBusRole"].AsObject; }
			set
			{
				Associated["AeeBusRole"].AsList.Replace(value);
			}
		}

		public PartSupplier PartSupplier
		{
			get { return (PartSupplier) Associated["PartSupplier"].AsObject; }
			set
			{
				Associated["PartSupplier"].AsList.Replace(value);
			}
		}
        

      	/// <summary>
      	/// Keys into Associated; each must equal a name declared in the class attributes above.
      	/// </summary>
      	public static class Association
		{
			public const string RateGroup = "RateGroup";
			public const string WorkProvider = "WorkProvider";
			public const string AeeBusRole = "AeeBusRole";
			public const string PartSupplier = "PartSupplier";
		}
    }
}
