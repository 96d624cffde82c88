/*
 * Defines a workflow by code, description and comments, and exposes as a list the WFRules entities
 * linked to it. Of its eight association entries only WFRules is flagged true and gets an
 * accessor. The rest carry the name WFDefinition and point at other entities, such as
 * WFDefinitionAeeBusRole, whose own WFDefinition entry holds the link property.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	// Entity attributes for WFDefinition

	[Serializable, PersistenceInfo("OBID", "WFDEFI", "WorkFlowPackage")]
	[Association("WFDefinition", "WFDefinitionAeeBusRole", 1, AggregationType.Composition, false)]
	[Association("WFDefinition", "EventTypeTranslation", 1, AggregationType.Composition, false)]
	[Association("WFDefinition", "WFStatusTransLation", 1, AggregationType.Composition, false)]
	[Association("WFRules", "WFRules", 0, AggregationType.Reference, true)]
	[Association("WFDefinition", "WorkFlowFilters", 0, AggregationType.Composition, false)]
	[Association("WFDefinition", "AeeCompanyOptions", 0, AggregationType.Composition, false)]
	[Association("WFDefinition", "AeeBusRole", 0, AggregationType.Composition, false)]
	[Association("WFDefinition", "Assessment", 0, AggregationType.Composition, false)]
	public class WFDefinition : DocumentEntity
	{
		// properties
		private WFDefinitionIsNull	m_IsNull;
		public WFDefinitionIsNull	IsNull { get { return m_IsNull; } }

		// attribute initialisation
		private void InitialiseAttributes()
		{
			AddAttributeInfo("Code", 80, typeof(string));

			AddAttributeInfo("Comments", 100, typeof(string));

			AddAttributeInfo("Description", 200, typeof(string));
		}

		// constructor
		public WFDefinition()
		{
			InitialiseAttributes();
			m_IsNull		= new WFDefinitionIsNull(Attributes);
		}

		// attributes
		public static class Attribute
		{
			public const string Code = "Code";

			public const string Comments = "Comments";

			public const string Description = "Description";
		}

		public string Code
		{
			get { return Attributes[Attribute.Code].Value as string; }
			set	{ Attributes[Attribute.Code].Value = value; }
		}

		public string Comments
		{
			get { return Attributes[Attribute.Comments].Value as string; }
			set	{ Attributes[Attribute.Comments].Value = value; }
		}

		public string Description
		{
			get { return Attributes[Attribute.Description].Value as string; }
			set	{ Attributes[Attribute.Description].Value = value; }
		}

		// associations
		public static class Association
		{
			/// <summary>
			/// Only WFRules has a constant, although eight associations are declared; constants
			/// exist just for entries with a property on this class.
			/// </summary>
			public const string WFRules = "WFRules";
		}

		/// <summary>
		/// WFRules declares the other end under the same name, WFRules, flagged false, so renaming
		/// one side must be matched on the other.
		/// </summary>
		public EntityList<WFRules> WFRules
		{
			// The cast does not copy: callers get the association's own list, so changing it
			// changes this definition's rules.
			get { return (EntityList<WFRules>)Associated[Association.WFRules].AsList; }
		}
	}
}
