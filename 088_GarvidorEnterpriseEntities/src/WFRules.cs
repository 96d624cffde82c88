/*
 * Describes one workflow rule that links an event type, a source and a target WFStatus, a rule set
 * and a default pool role, together with flags and function names. Five association entries have
 * single-object properties here, and a sixth, named WFRules, has none; through it a WFDefinition
 * lists its rules. The ten scalar fields are five bools, one enum and four text fields, all read
 * from Attributes by the keys in the nested Attribute class.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	// Entity attributes for WFRules

	[Serializable, PersistenceInfo("OBID", "WFRULE", "WorkFlowPackage")]
	[Association("EventType", "EventType", 1, AggregationType.Composition, true)]
	[Association("SourceStatus", "WFStatus", 1, AggregationType.Composition, true)]
	[Association("TargetStatus", "WFStatus", 1, AggregationType.Composition, true)]
	[Association("AeeRuleSet", "AeeRuleSet", 1, AggregationType.Composition, true)]
	[Association("DefaultPool", "AeeBusRole", 1, AggregationType.Composition, true)]
	[Association("WFRules", "WFDefinition", 1, AggregationType.Reference, false)]
	public class WFRules : DocumentEntity
	{
		// properties
		private WFRulesIsNull	m_IsNull;
		public WFRulesIsNull	IsNull { get { return m_IsNull; } }

		// attribute initialisation
		private void InitialiseAttributes()
		{
			// Each bool is registered with size 0 and its getter unboxes, so a missing value
			// throws instead of reading as false.
			AddAttributeInfo("DisplayInSelectedList", 0, typeof(bool));

			AddAttributeInfo("FuntionAfterSend", 200, typeof(string));

			AddAttributeInfo("FuntionToValB4Send", 200, typeof(string));

			AddAttributeInfo("HideIsSameRequest", 0, typeof(bool));

			// The getter unboxes to WFRuleLockByCompanyEnum, so an unset value fails here just as
			// it does in the bool getters.
			AddAttributeInfo("LockedForCompany", 0, typeof(WFRuleLockByCompanyEnum));

			AddAttributeInfo("NewAssign", 0, typeof(bool));

			AddAttributeInfo("PoolIdFunction", 200, typeof(string));

			// A 30-character text name kept alongside the SourceStatus association; nothing in
			// this class keeps the two in agreement.
			AddAttributeInfo("SourceStatusName", 30, typeof(string));

			AddAttributeInfo("StatusOnCreate", 0, typeof(bool));

			AddAttributeInfo("ValidateRequestedBy", 0, typeof(bool));
		}

		// constructor
		public WFRules()
		{
			InitialiseAttributes();
			m_IsNull		= new WFRulesIsNull(Attributes);
		}

		// attributes
		public static class Attribute
		{
			public const string DisplayInSelectedList = "DisplayInSelectedList";

			/// <summary>
			/// These constants keep the spelling FuntionAfterSend and FuntionToValB4Send used at
			/// registration; changing one side alone breaks the lookup.
			/// </summary>
			public const string FuntionAfterSend = "FuntionAfterSend";

			public const string FuntionToValB4Send = "FuntionToValB4Send";

			public const string HideIsSameRequest = "HideIsSameRequest";

			public const string LockedForCompany = "LockedForCompany";

			public const string NewAssign = "NewAssign";

			public const string PoolIdFunction = "PoolIdFunction";

			public const string SourceStatusName = "SourceStatusName";

			public const string StatusOnCreate = "StatusOnCreate";

			public const string ValidateRequestedBy = "ValidateRequestedBy";
		}

		public bool DisplayInSelectedList
		{
			get { return (bool)Attributes[Attribute.DisplayInSelectedList].Value; }
			set	{ Attributes[Attribute.DisplayInSelectedList].Value = value; }
		}

		public string FuntionAfterSend
		{
			get { return Attributes[Attribute.FuntionAfterSend].Value as string; }
			set	{ Attributes[Attribute.FuntionAfterSend].Value = value; }
		}

		public string FuntionToValB4Send
		{
			get { return Attributes[Attribute.FuntionToValB4Send].Value as string; }
			set	{ Attributes[Attribute.FuntionToValB4Send].Value = value; }
		}

		public bool HideIsSameRequest
		{
			get { return (bool)Attributes[Attribute.HideIsSameRequest].Value; }
			set	{ Attributes[Attribute.HideIsSameRequest].Value = value; }
		}

		public WFRuleLockByCompanyEnum LockedForCompany
		{
			get { return (WFRuleLockByCompanyEnum)Attributes[Attribute.LockedForCompany].Value; }
			set	{ Attributes[Attribute.LockedForCompany].Value = value; }
		}

		public bool NewAssign
		{
			get { return (bool)Attributes[Attribute.NewAssign].Value; }
			set	{ Attributes[Attribute.NewAssign].Value = value; }
		}

		public string PoolIdFunction
		{
			get { return Attributes[Attribute.PoolIdFunction].Value as string; }
			set	{ Attributes[Attribute.PoolIdFunction].Value = value; }
		}

		public string SourceStatusName
		{
			get { return Attributes[Attribute.SourceStatusName].Value as string; }
			set	{ Attributes[Attribute.SourceStatusName].Value = value; }
		}

		public bool StatusOnCreate
		{
			get { return (bool)Attributes[Attribute.StatusOnCreate].Value; }
			set	{ Attributes[Attribute.StatusOnCreate].Value = value; }
		}

		public bool ValidateRequestedBy
		{
			get { return (bool)Attributes[Attribute.ValidateRequestedBy].Value; }
			set	{ Attributes[Attribute.ValidateRequestedBy].Value = value; }
		}

		// associations
		public static class Association
		{
			/// <summary>
			/// The WFRules entry has no constant here because it is flagged false and has no
			/// property on this class; WFDefinition holds the true end under the same name.
			/// </summary>
			public const string EventType = "EventType";

			/// <summary>
			/// SourceStatus and TargetStatus both point at WFStatus; their distinct names keep the
			/// two ends apart, and WFStatus declares entries under each name.
			/// </summary>
			public const string SourceStatus = "SourceStatus";

			public const string TargetStatus = "TargetStatus";

			public const string AeeRuleSet = "AeeRuleSet";

			public const string DefaultPool = "DefaultPool";
		}

		public EventType EventType
		{
			get { return (EventType)Associated[Association.EventType].AsObject; }
			set	{ Associated[Association.EventType].AsList.Replace(value); }
		}

		public WFStatus SourceStatus
		{
			get { return (WFStatus)Associated[Association.SourceStatus].AsObject; }
			// Assigning here touches only the SourceStatus association; TargetStatus is held in
			// its own list even though both hold a WFStatus.
			set	{ Associated[Association.SourceStatus].AsList.Replace(value); }
		}

		public WFStatus TargetStatus
		{
			get { return (WFStatus)Associated[Association.TargetStatus].AsObject; }
			set	{ Associated[Association.TargetStatus].AsList.Replace(value); }
		}

		public AeeRuleSet AeeRuleSet
		{
			get { return (AeeRuleSet)Associated[Association.AeeRuleSet].AsObject; }
			set	{ Associated[Association.AeeRuleSet].AsList.Replace(value); }
		}

		/// <summary>
		/// The association is named DefaultPool but its entity type is AeeBusRole, so this property
		/// returns an AeeBusRole.
		/// </summary>
		public AeeBusRole DefaultPool
		{
			get { return (AeeBusRole)Associated[Association.DefaultPool].AsObject; }
			set	{ Associated[Association.DefaultPool].AsList.Replace(value); }
		}
	}
}
