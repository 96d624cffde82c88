/*
 * Describes a named visibility group with a description and reaches the CtrlDefValuesByGrp
 * entities linked to it as a list. Its second association entry carries the name VisibilityGroups
 * that VisibilityByRole uses for its link here, and it has no property on this class.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	// Entity attributes for VisibilityGroups

	[Serializable, PersistenceInfo("OBID", "VISGPO", "ADMIN_NET")]
	[Association("CtrlDefValuesByGrp", "CtrlDefValuesByGrp", 0, AggregationType.Reference, true)]
	[Association("VisibilityGroups", "VisibilityByRole", 0, AggregationType.Composition, false)]
	public class VisibilityGroups : DocumentEntity
	{
		// properties
		private VisibilityGroupsIsNull	m_IsNull;
		public VisibilityGroupsIsNull	IsNull { get { return m_IsNull; } }

		// attribute initialisation
		private void InitialiseAttributes()
		{
			AddAttributeInfo("Description", 150, typeof(string));

			AddAttributeInfo("Name", 100, typeof(string));
		}

		// constructor
		public VisibilityGroups()
		{
			InitialiseAttributes();
			m_IsNull		= new VisibilityGroupsIsNull(Attributes);
		}

		// attributes
		public static class Attribute
		{
			public const string Description = "Description";

			public const string Name = "Name";
		}

		public string Description
		{
			get { return Attributes[Attribute.Description].Value as string; }
			set	{ Attributes[Attribute.Description].Value = value; }
		}

		public string Name
		{
			get { return Attributes[Attribute.Name].Value as string; }
			set	{ Attributes[Attribute.Name].Value = value; }
		}

		// associations
		public static class Association
		{
			public const string CtrlDefValuesByGrp = "CtrlDefValuesByGrp";
		}

		/// <summary>
		/// A Reference entry with 0 and true; in these files such entries get a list property,
		/// while entries with 1 get a single-object property.
		/// </summary>
		public EntityList<CtrlDefValuesByGrp> CtrlDefValuesByGrp
		{
			// There is no setter, and the cast does not copy, so callers change the links by
			// editing the returned list itself.
			get { return (EntityList<CtrlDefValuesByGrp>)Associated[Association.CtrlDefValuesByGrp].AsList; }
		}
	}
}
