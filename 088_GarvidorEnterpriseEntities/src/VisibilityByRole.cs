/*
 * Pairs one VisibilityGroups entity with one AExpressRole and stores no fields of its own, so
 * InitialiseAttributes registers nothing and the IsNull helper wraps only what the base Attributes
 * holds.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	// Entity attributes for VisibilityByRole

	[Serializable, PersistenceInfo("OBID", "VISBRL", "ADMIN_NET")]
	[Association("VisibilityGroups", "VisibilityGroups", 1, AggregationType.Composition, true)]
	[Association("AExpressRole", "AExpressRole", 1, AggregationType.Composition, true)]
	public class VisibilityByRole : DocumentEntity
	{
		// properties
		private VisibilityByRoleIsNull	m_IsNull;
		public VisibilityByRoleIsNull	IsNull { get { return m_IsNull; } }

		// attribute initialisation
		private void InitialiseAttributes()
		{
		}

		// constructor
		public VisibilityByRole()
		{
			InitialiseAttributes();
			m_IsNull		= new VisibilityByRoleIsNull(Attributes);
		}

		// associations
		public static class Association
		{
			/// <summary>
			/// Both association entries are flagged true and have a single-object property below;
			/// VisibilityGroups declares an entry of the same name, VisibilityGroups, flagged
			/// false.
			/// </summary>
			public const string VisibilityGroups = "VisibilityGroups";

			public const string AExpressRole = "AExpressRole";
		}

		public VisibilityGroups VisibilityGroups
		{
			get { return (VisibilityGroups)Associated[Association.VisibilityGroups].AsObject; }
			// The link is held as a list: the setter passes the value to Replace on it, and the
			// getter reads it back through AsObject.
			set	{ Associated[Association.VisibilityGroups].AsList.Replace(value); }
		}

		public AExpressRole AExpressRole
		{
			get { return (AExpressRole)Associated[Association.AExpressRole].AsObject; }
			set	{ Associated[Association.AExpressRole].AsList.Replace(value); }
		}
	}
}
