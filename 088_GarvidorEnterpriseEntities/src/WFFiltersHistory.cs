/*
 * Records a filter's definition together with its author, version number and last update time, and
 * points back to one WorkFlowFilters entity through a single-object link. Its fields include a
 * filter type, a default order, key field names and SQL text for counting and for executing. All
 * fields sit in the base Attributes collection and are reached by the keys in the nested Attribute
 * class.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	// Entity attributes for WFFiltersHistory

	[Serializable, PersistenceInfo("OBID", "WFFILH", "WorkFlowPackage")]
	[Association("WorkFlowFilters", "WorkFlowFilters", 1, AggregationType.Composition, true)]
	public class WFFiltersHistory : DocumentEntity
	{
		// properties
		private WFFiltersHistoryIsNull	m_IsNull;
		public WFFiltersHistoryIsNull	IsNull { get { return m_IsNull; } }

		// attribute initialisation
		private void InitialiseAttributes()
		{
			// An enum field registered with size 0; the getter unboxes straight to
			// AeeFilterTypeEnum, so an unset value throws.
			AddAttributeInfo("AeeFilterType", 0, typeof(AeeFilterTypeEnum));

			AddAttributeInfo("Author", 25, typeof(string));

			// CountSQL, ExecuteSQL and Notes are text fields registered with size 0, unlike the
			// sized text fields beside them, such as Description at 255.
			AddAttributeInfo("CountSQL", 0, typeof(string));

			AddAttributeInfo("DefaultOrder", 0, typeof(int));

			AddAttributeInfo("Description", 255, typeof(string));

			// Display_KeyField and KeyField are both registered at 255 characters, the same as
			// FilterName and Description.
			AddAttributeInfo("Display_KeyField", 255, typeof(string));

			AddAttributeInfo("ExecuteSQL", 0, typeof(string));

			AddAttributeInfo("FilterName", 255, typeof(string));

			AddAttributeInfo("KeyField", 255, typeof(string));

			AddAttributeInfo("LastUpdate", 0, typeof(System.DateTime));

			AddAttributeInfo("Notes", 0, typeof(string));

			// An int here, not text, unlike the 15-character Version on VinResult; DefaultOrder
			// and Version both unbox on read, so check IsNull where a row may lack them.
			AddAttributeInfo("Version", 0, typeof(int));
		}

		// constructor
		public WFFiltersHistory()
		{
			InitialiseAttributes();
			// Built only after all twelve fields are registered, so the collection it receives is
			// complete.
			m_IsNull		= new WFFiltersHistoryIsNull(Attributes);
		}

		// attributes
		public static class Attribute
		{
			public const string AeeFilterType = "AeeFilterType";

			public const string Author = "Author";

			public const string CountSQL = "CountSQL";

			public const string DefaultOrder = "DefaultOrder";

			public const string Description = "Description";

			public const string Display_KeyField = "Display_KeyField";

			public const string ExecuteSQL = "ExecuteSQL";

			public const string FilterName = "FilterName";

			public const string KeyField = "KeyField";

			public const string LastUpdate = "LastUpdate";

			public const string Notes = "Notes";

			public const string Version = "Version";
		}

		public AeeFilterTypeEnum AeeFilterType
		{
			get { return (AeeFilterTypeEnum)Attributes[Attribute.AeeFilterType].Value; }
			set	{ Attributes[Attribute.AeeFilterType].Value = value; }
		}

		public string Author
		{
			get { return Attributes[Attribute.Author].Value as string; }
			set	{ Attributes[Attribute.Author].Value = value; }
		}

		/// <summary>
		/// Returns the text exactly as stored; this class neither checks nor builds the SQL it
		/// holds.
		/// </summary>
		public string CountSQL
		{
			get { return Attributes[Attribute.CountSQL].Value as string; }
			set	{ Attributes[Attribute.CountSQL].Value = value; }
		}

		public int DefaultOrder
		{
			get { return (int)Attributes[Attribute.DefaultOrder].Value; }
			set	{ Attributes[Attribute.DefaultOrder].Value = value; }
		}

		public string Description
		{
			get { return Attributes[Attribute.Description].Value as string; }
			set	{ Attributes[Attribute.Description].Value = value; }
		}

		public string Display_KeyField
		{
			get { return Attributes[Attribute.Display_KeyField].Value as string; }
			set	{ Attributes[Attribute.Display_KeyField].Value = value; }
		}

		public string ExecuteSQL
		{
			get { return Attributes[Attribute.ExecuteSQL].Value as string; }
			set	{ Attributes[Attribute.ExecuteSQL].Value = value; }
		}

		public string FilterName
		{
			get { return Attributes[Attribute.FilterName].Value as string; }
			set	{ Attributes[Attribute.FilterName].Value = value; }
		}

		public string KeyField
		{
			get { return Attributes[Attribute.KeyField].Value as string; }
			set	{ Attributes[Attribute.KeyField].Value = value; }
		}

		public System.DateTime LastUpdate
		{
			get { return (System.DateTime)Attributes[Attribute.LastUpdate].Value; }
			set	{ Attributes[Attribute.LastUpdate].Value = value; }
		}

		public string Notes
		{
			get { return Attributes[Attribute.Notes].Value as string; }
			set	{ Attributes[Attribute.Notes].Value = value; }
		}

		public int Version
		{
			get { return (int)Attributes[Attribute.Version].Value; }
			set	{ Attributes[Attribute.Version].Value = value; }
		}
		// associations
		public static class Association
		{
			/// <summary>
			/// The only association constant, and it must equal the first argument of the class's
			/// Association attribute.
			/// </summary>
			public const string WorkFlowFilters = "WorkFlowFilters";
		}

		/// <summary>
		/// This entry is Composition with 1 and true, the pattern that in these files yields a
		/// single-object property like this one.
		/// </summary>
		public WorkFlowFilters WorkFlowFilters
		{
			get { return (WorkFlowFilters)Associated[Association.WorkFlowFilters].AsObject; }
			set	{ Associated[Association.WorkFlowFilters].AsList.Replace(value); }
		}
	}
}
