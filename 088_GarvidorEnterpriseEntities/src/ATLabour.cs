/*
 * Models one labour line of a repair estimate as a DocumentEntity whose twelve values live in the
 * inherited Attributes collection rather than in fields. The constructor registers each value by
 * name, type and size, then builds an ATLabourIsNull view over the same collection. Every typed
 * property reads and writes its entry by that name string, and the nested Attribute and
 * Association classes repeat those strings as constants for callers. Audit lines are reached
 * through the Associated collection under the key "AuditLine".
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	#region ATLabour
	/// <summary>
	/// Holds details of the labour that is required to complete repair on a vehicle.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "ATLABR", "LEGACY_NET")]
	[Association("AuditLine", "AuditLine", (int)AggregationType.DeclaringEntityHasMany, AggregationType.DeclaringEntityHasMany, true)]
	[Association("ATLabour", "ATCalculation", (int)AggregationType.ForeignEntityHasMany, AggregationType.DeclaringEntityHasMany, false)]
	public class ATLabour : DocumentEntity
	{
		#region Attributes setup
		/// <summary>
		/// Built once in the constructor and never reassigned in this class; IsNull hands out this
		/// same instance and has no setter.
		/// </summary>
		private ATLabourIsNull m_IsNull;

		/// <summary>
		/// Provides access to IsNull status of entity attributes
		/// </summary>
		public ATLabourIsNull IsNull
		{
			get { return m_IsNull; }
		}

		/// <summary>
		/// Registers the twelve entries the properties rely on, so each key must match exactly the
		/// string its property indexes and its Attribute constant. The middle argument is 80, 1024
		/// or 10 for the string entries and 0 for the numeric and enum ones.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo("CorprotTime", 0, typeof (System.Double));
			AddAttributeInfo("CPTypes", 80, typeof (System.String));
			AddAttributeInfo("Description", 80, typeof (System.String));
			AddAttributeInfo("LabourType", 0, typeof (Garvidor.Enterprise.Entities.LabourTypeEnum));
			AddAttributeInfo("MethodOperation", 1024, typeof (System.String));
			AddAttributeInfo("METTime", 0, typeof (System.Double));
			AddAttributeInfo("OpinionFlags", 0, typeof (Garvidor.Enterprise.Entities.OpinionFlagsEnum));
			AddAttributeInfo("PaintTime", 0, typeof (System.Double));
			AddAttributeInfo("PanelSize", 0, typeof (System.Double));
			AddAttributeInfo("PanelTime", 0, typeof (System.Double));
			AddAttributeInfo("Reference", 10, typeof (System.String));
			AddAttributeInfo("RepairAction", 0, typeof (Garvidor.Enterprise.Entities.RepairActionEnum));

		}
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public ATLabour()
		{
			// Registration comes first so that the Attributes collection passed to ATLabourIsNull
			// already holds all twelve entries when that wrapper is created.
			InitialiseAttributes();
			m_IsNull = new ATLabourIsNull(Attributes);
		}

		/// <summary>
		/// The body shop hourly cost of repairing each item of labour is held in the Corprot Time
		/// </summary>
		public System.Double CorprotTime 
		{
			// The explicit cast unboxes the stored object, so a null value or one boxed as another
			// numeric type such as int throws instead of converting; the other Double properties
			// behave the same way.
			get { return (System.Double)(Attributes["CorprotTime"].Value); }
			set { Attributes["CorprotTime"].Value = value; }
		}

		/// <summary>
		/// A textual list of which of the five hourly cost types are charged.
		/// </summary>
		public System.String CPTypes 
		{
			// Uses as rather than a cast, so a null or non-string value comes back as null instead
			// of throwing; Description, MethodOperation and Reference read the same way.
			get { return Attributes["CPTypes"].Value as System.String; }
			set { Attributes["CPTypes"].Value = value; }
		}

		/// <summary>
		/// A description of what the labour consists of e.g 'change front door'.
		/// </summary>
		public System.String Description 
		{
			get { return Attributes["Description"].Value as System.String; }
			set { Attributes["Description"].Value = value; }
		}

		/// <summary>
		/// An indication of what labour types apply to the item column for the line.
		/// </summary>
		public LabourTypeEnum LabourType 
		{
			// Unboxes to the enum type, so a null stored value throws; OpinionFlags and
			// RepairAction read the same way.
			get { return (LabourTypeEnum)(Attributes["LabourType"].Value); }
			set { Attributes["LabourType"].Value = value; }
		}

		/// <summary>
		/// A text description of the repair method for the item.
		/// </summary>
		public System.String MethodOperation 
		{
			get { return Attributes["MethodOperation"].Value as System.String; }
			set { Attributes["MethodOperation"].Value = value; }
		}

		/// <summary>
		/// The mechanical time to be applied to the labour line.
		/// </summary>
		public System.Double METTime 
		{
			get { return (System.Double)(Attributes["METTime"].Value); }
			set { Attributes["METTime"].Value = value; }
		}

		/// <summary>
		/// Flags saying who has modified a value of the labour and whether a tolerance
		/// has been exceeded on the labour line.
		/// </summary>
		public OpinionFlagsEnum OpinionFlags 
		{
			get { return (OpinionFlagsEnum)(Attributes["OpinionFlags"].Value); }
			set { Attributes["OpinionFlags"].Value = value; }
		}

		/// <summary>
		/// The paint time to be applied to the labour line.
		/// </summary>
		public System.Double PaintTime 
		{
			get { return (System.Double)(Attributes["PaintTime"].Value); }
			set { Attributes["PaintTime"].Value = value; }
		}

		/// <summary>
		/// The square area of the item being repaired.
		/// </summary>
		public System.Double PanelSize 
		{
			get { return (System.Double)(Attributes["PanelSize"].Value); }
			set { Attributes["PanelSize"].Value = value; }
		}

		/// <summary>
		/// The panel time to be applied to the labour line.
		/// </summary>
		public System.Double PanelTime 
		{
			get { return (System.Double)(Attributes["PanelTime"].Value); }
			set { Attributes["PanelTime"].Value = value; }
		}

		/// <summary>
		/// Stored as a string entry that InitialiseAttributes registers with size 10.
		/// </summary>
		public System.String Reference 
		{
			get { return Attributes["Reference"].Value as System.String; }
			set { Attributes["Reference"].Value = value; }
		}

		/// <summary>
		/// An enum that indicates the type of labour line.
		/// </summary>
		public RepairActionEnum RepairAction 
		{
			get { return (RepairActionEnum)(Attributes["RepairAction"].Value); }
			set { Attributes["RepairAction"].Value = value; }
		}

		/// <summary>
		/// Association with AuditLine.
		/// </summary>
		public EntityList<AuditLine> AuditLine { get { return (EntityList<AuditLine>)Associated["AuditLine"].AsList; } }
		/// <summary>
		/// Association names.
		/// </summary>
		public static class Association
		{

			/// <summary>
			/// Association with AuditLine.
			/// </summary>
			public const string AuditLine = "AuditLine";
		}

		/// <summary>
		/// Defines attribute names.
		/// </summary>	
		public static class Attribute
		{
			/// <summary>
			/// Each constant equals the key used in InitialiseAttributes and in the matching
			/// property, so callers can address an entry by name without a bare literal; changing
			/// one side alone breaks the lookup.
			/// </summary>
			public const string CorprotTime = "CorprotTime";
			public const string CPTypes = "CPTypes";
			public const string Description = "Description";
			public const string LabourType = "LabourType";
			public const string MethodOperation = "MethodOperation";
			public const string METTime = "METTime";
			public const string OpinionFlags = "OpinionFlags";
			public const string PaintTime = "PaintTime";
			public const string PanelSize = "PanelSize";
			public const string PanelTime = "PanelTime";
			public const string Reference = "Reference";
			public const string RepairAction = "RepairAction";
		}
	}
	#endregion
}
