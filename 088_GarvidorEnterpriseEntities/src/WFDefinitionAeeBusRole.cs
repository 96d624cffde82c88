/*
 * Link entity that joins one WFDefinition to one AeeBusRole and has no stored fields of its own.
 * Both ends are set and read through single-object properties, and WFDefinition declares an entry
 * of the same name, WFDefinition, pointing at this class.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	// Entity attributes for WFDefinitionAeeBusRole

	[Serializable, PersistenceInfo("OBID", "RWFAEB", "WorkFlowPackage")]
	[Association("WFDefinition", "WFDefinition", 1, AggregationType.Composition, true)]
	[Association("AeeBusRole", "AeeBusRole", 1, AggregationType.Composition, true)]
	public class WFDefinitionAeeBusRole : DocumentEntity
	{
		// properties
		private WFDefinitionAeeBusRoleIsNull m_IsNull;
		public WFDefinitionAeeBusRoleIsNull	IsNull { get { return m_IsNull; } }

		// attribute initialisation
		private void InitialiseAttributes()
		{
		}

		// constructor
		public WFDefinitionAeeBusRole()
		{
			InitialiseAttributes();
			m_IsNull		= new WFDefinitionAeeBusRoleIsNull(Attributes);
		}

		// associations
		public static class Association
		{
			public const string WFDefinition = "WFDefinition";

			public const string AeeBusRole = "AeeBusRole";
		}

		public WFDefinition WFDefinition
		{
			get { return (WFDefinition)Associated[Association.WFDefinition].AsObject; }
			// Assigning passes the new definition to Replace on the association's list; the getter
			// casts AsObject explicitly, so a stored object of another type throws.
			set	{ Associated[Association.WFDefinition].AsList.Replace(value); }
		}

		public AeeBusRole AeeBusRole
		{
			get { return (AeeBusRole)Associated[Association.AeeBusRole].AsObject; }
			set	{ Associated[Association.AeeBusRole].AsList.Replace(value); }
		}
	}
}
