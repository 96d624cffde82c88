/*
 * Defines a persisted entity derived from DocumentEntity whose values all live in the base class's
 * Attributes collection, not in fields of its own. The constructor registers each attribute with a
 * name, a numeric argument and a CLR type, then builds the IsNull helper over that same
 * collection. Every typed property reads or writes one attribute by a string key that has to match
 * a constant in the nested Attribute class. The three related entities are reached through
 * Associated, keyed by constants in the nested Association class: the rules as a list, and the
 * AeeBusRole and AuditStatPredAuth each as one object.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.AuditEntities
{
	/// <summary>
	/// The Association declarations use the keys of the nested Association class. The one declared
	/// with 0 as its third argument (AuditStatRule) is exposed below as a list, and the two
	/// declared with 1 are read as single objects through AsObject. AuditStatRule and
	/// AuditStatPredAuth each declare the same association name back to AuditStat, with false
	/// rather than true as the last argument, so renaming a key here means renaming it in those
	/// classes too.
	/// </summary>
	[PersistenceInfo("OBID", "AUDSTA", "DSL_AUDIT")]
	[Association(Garvidor.AuditEntities.AuditStat.Association.AeeBusRole,typeof(Garvidor.Enterprise.Entities.AeeBusRole), 1, AggregationType.Aggregation, true)]
	[Association(Garvidor.AuditEntities.AuditStat.Association.AuditStatRule, "AuditStatRule", 0, AggregationType.Composition, true)]
	[Association(Garvidor.AuditEntities.AuditStat.Association.AuditStatPredAuth, "AuditStatPredAuth", 1, AggregationType.Composition, true)]
	[Serializable()]
	public class AuditStat : DocumentEntity
	{				
		/// <summary>
		/// Assigned only in the constructor, so in this class IsNull hands back the same helper for
		/// the whole life of the object.
		/// </summary>
		private AuditStatIsNull m_IsNull;
		
		public AuditStatIsNull IsNull 
		{ 
			get { return m_IsNull; }
		}
		
		/// <summary>
		/// Registers every attribute the properties below look up by name, so a property whose
		/// attribute is not registered here has no registered entry to read. In this class the
		/// second argument is nonzero for every string attribute and 0 for every attribute of
		/// another type.
		/// </summary>
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo(Attribute.AssessmentNumber, 8, typeof (string));
			base.AddAttributeInfo(Attribute.WorkProviderCode, 0, typeof (int));
			base.AddAttributeInfo(Attribute.WorkProvider, 30, typeof (string));
			base.AddAttributeInfo(Attribute.WorkProviderOBID, 0, typeof (System.Guid));
			base.AddAttributeInfo(Attribute.RegistrationNumber, 10, typeof (string));
			base.AddAttributeInfo(Attribute.RegistrationYear, 0, typeof (int));
			base.AddAttributeInfo(Attribute.RegistrationMonth, 0, typeof (int));
			base.AddAttributeInfo(Attribute.SenderSiteId, 8, typeof (string));
			base.AddAttributeInfo(Attribute.OriginalNCC1, 8, typeof (string));
			base.AddAttributeInfo(Attribute.OriginalNCC2, 8, typeof (string));
			base.AddAttributeInfo(Attribute.SchemeName, 64, typeof (string));
			base.AddAttributeInfo(Attribute.SchemeId, 0, typeof (System.Guid));
			base.AddAttributeInfo(Attribute.Manufacturer, 64, typeof (string));
			base.AddAttributeInfo(Attribute.Model, 64, typeof (string));
			base.AddAttributeInfo(Attribute.ClaimNumber, 64, typeof (string));
			base.AddAttributeInfo(Attribute.PolicyNumber, 64, typeof (string));
			base.AddAttributeInfo(Attribute.OtherReference, 64, typeof (string));
			base.AddAttributeInfo(Attribute.ReceivedByAudit, 0, typeof (System.DateTime));
			// ClaimStatus is held as an AuditRuleResultsEnum, whereas each AuditStatRule child
			// keeps its own RuleResult as a plain string.
			base.AddAttributeInfo(Attribute.ClaimStatus, 0, typeof (AuditRuleResultsEnum));
			base.AddAttributeInfo(Attribute.AutoAuthorised, 0, typeof (bool));
			base.AddAttributeInfo(Attribute.GrandTotalIncVAT, 0, typeof (Garvidor.Common.BaseEntities.Currency));
			base.AddAttributeInfo(Attribute.GrandTotalExclVAT, 0, typeof (Garvidor.Common.BaseEntities.Currency));
			base.AddAttributeInfo(Attribute.AuthStatus, 0, typeof (AuthorisationStatusEnum));
			base.AddAttributeInfo(Attribute.VehicleType, 0, typeof (VehicleTypeEnum));
			base.AddAttributeInfo(Attribute.AuditMode, 0, typeof (AuditModeEnum));
			base.AddAttributeInfo(Attribute.RoutedNCC, 8, typeof (string));
			base.AddAttributeInfo(Attribute.RedirectedNCC, 8, typeof (string));
			base.AddAttributeInfo(Attribute.AuditEngineerCode, 8, typeof (string));
			base.AddAttributeInfo(Attribute.CreatorSiteId, 8, typeof (string));
			base.AddAttributeInfo(Attribute.ABICategory, 0, typeof (SalvageCategoryEnum));
			base.AddAttributeInfo(Attribute.ClaimType, 8, typeof (string));
			base.AddAttributeInfo(Attribute.PartsCost, 0, typeof (Garvidor.Common.BaseEntities.Currency));
			base.AddAttributeInfo(Attribute.LabourCost, 0, typeof (Garvidor.Common.BaseEntities.Currency));
			base.AddAttributeInfo(Attribute.PaintCost, 0, typeof (Garvidor.Common.BaseEntities.Currency));
			base.AddAttributeInfo(Attribute.OtherCosts, 0, typeof (Garvidor.Common.BaseEntities.Currency));
			base.AddAttributeInfo(Attribute.Originator, 8, typeof (string));
			base.AddAttributeInfo(Attribute.AssessmentID, 0, typeof (System.Guid));
			base.AddAttributeInfo(Attribute.SnapshotID, 0, typeof (System.Guid));
			base.AddAttributeInfo(Attribute.FirstPassThroughAudit, 0, typeof (bool));
			// RepairerSiteId is registered with 255, while the other site identifiers
			// (SenderSiteId, CreatorSiteId) use 8.
			base.AddAttributeInfo(Attribute.RepairerSiteId, 255, typeof (string));
			// RedirectedNCC2 to RedirectedNCC4 are separate attributes rather than a collection,
			// each registered with 8 like RedirectedNCC. Nothing in this class requires them to be
			// filled in order.
			base.AddAttributeInfo(Attribute.RedirectedNCC2, 8, typeof (string));
			base.AddAttributeInfo(Attribute.RedirectedNCC3, 8, typeof (string));
			base.AddAttributeInfo(Attribute.RedirectedNCC4, 8, typeof (string));
			// VldtnRoutAction uses the same AuditValidationModeEnum as
			// AuditUploaded.ValidationMode.
			base.AddAttributeInfo(Attribute.VldtnRoutAction, 0, typeof (AuditValidationModeEnum));
			base.AddAttributeInfo(Attribute.VldtnRoutTerminal, 8, typeof (string));
			base.AddAttributeInfo(Attribute.VldtnRoutReturn, 0, typeof (int));
			base.AddAttributeInfo(Attribute.CompletedAudit, 0, typeof (System.DateTime));
			base.AddAttributeInfo(Attribute.ApprovedRepairer, 0, typeof (bool));

		}
		
		/// <summary>
		/// InitialiseAttributes must run before the IsNull helper is built, so that every attribute
		/// is already registered in base.Attributes when the collection is handed over. Swapping
		/// the two lines would give the helper a collection that does not yet hold this class's
		/// attributes.
		/// </summary>
		public AuditStat()
		{
			InitialiseAttributes();
			m_IsNull = new AuditStatIsNull(base.Attributes);
		}

		/// <summary>
		/// Each constant's value equals its own identifier. The getters and setters below repeat
		/// these names as string literals instead of using the constants, so a rename must change
		/// the constant and both literals together, or the lookup uses a different key from the one
		/// registered.
		/// </summary>
		public static class Attribute
		{
			public const string AssessmentNumber = "AssessmentNumber";
			public const string WorkProviderCode = "WorkProviderCode";
			public const string WorkProvider = "WorkProvider";
			public const string WorkProviderOBID = "WorkProviderOBID";
			public const string RegistrationNumber = "RegistrationNumber";
			public const string RegistrationYear = "RegistrationYear";
			public const string RegistrationMonth = "RegistrationMonth";
			public const string SenderSiteId = "SenderSiteId";
			public const string OriginalNCC1 = "OriginalNCC1";
			public const string OriginalNCC2 = "OriginalNCC2";
			public const string SchemeName = "SchemeName";
			public const string SchemeId = "SchemeId";
			public const string Manufacturer = "Manufacturer";
			public const string Model = "Model";
			public const string ClaimNumber = "ClaimNumber";
			public const string PolicyNumber = "PolicyNumber";
			public const string OtherReference = "OtherReference";
			public const string ReceivedByAudit = "ReceivedByAudit";
			public const string ClaimStatus = "ClaimStatus";
			public const string AutoAuthorised = "AutoAuthorised";
			public const string GrandTotalIncVAT = "GrandTotalIncVAT";
			public const string GrandTotalExclVAT = "GrandTotalExclVAT";
			public const string AuthStatus = "AuthStatus";
			public const string VehicleType = "VehicleType";
			public const string AuditMode = "AuditMode";
			public const string RoutedNCC = "RoutedNCC";
			public const string RedirectedNCC = "RedirectedNCC";
			public const string AuditEngineerCode = "AuditEngineerCode";
			public const string CreatorSiteId = "CreatorSiteId";
			public const string ABICategory = "ABICategory";
			public const string ClaimType = "ClaimType";
			public const string PartsCost = "PartsCost";
			public const string LabourCost = "LabourCost";
			public const string PaintCost = "PaintCost";
			public const string OtherCosts = "OtherCosts";
			public const string Originator = "Originator";
			public const string AssessmentID = "AssessmentID";
			public const string SnapshotID = "SnapshotID";
			public const string FirstPassThroughAudit = "FirstPassThroughAudit";
			public const string RepairerSiteId = "RepairerSiteId";
			public const string RedirectedNCC2 = "RedirectedNCC2";
			public const string RedirectedNCC3 = "RedirectedNCC3";
			public const string RedirectedNCC4 = "RedirectedNCC4";
			public const string VldtnRoutAction = "VldtnRoutAction";
			public const string VldtnRoutTerminal = "VldtnRoutTerminal";
			public const string VldtnRoutReturn = "VldtnRoutReturn";
			public const string CompletedAudit = "CompletedAudit";
			public const string ApprovedRepairer = "ApprovedRepairer";

		}

		/// <summary>
		/// String properties read with 'as string', so a stored null, or a value of some other
		/// type, comes back as null instead of throwing.
		/// </summary>
		public string AssessmentNumber
		{
			get
			{
				return Attributes["AssessmentNumber"].Value as string;
			}
			set
			{
				Attributes["AssessmentNumber"].Value = value;
			}
		}

		/// <summary>
		/// Value-type properties unbox the stored object with a cast. Reading an attribute whose
		/// Value is null throws NullReferenceException, and reading one that holds a different
		/// type, such as a long here, throws InvalidCastException.
		/// </summary>
		public int WorkProviderCode
		{
			get
			{
				return (int)(System.Int32) Attributes["WorkProviderCode"].Value;
			}
			set
			{
				Attributes["WorkProviderCode"].Value = value;
			}
		}

		public string WorkProvider
		{
			get
			{
				return Attributes["WorkProvider"].Value as string;
			}
			set
			{
				Attributes["WorkProvider"].Value = value;
			}
		}

		public System.Guid WorkProviderOBID
		{
			get
			{
				return (System.Guid)(System.Guid) Attributes["WorkProviderOBID"].Value;
			}
			set
			{
				Attributes["WorkProviderOBID"].Value = value;
			}
		}

		public string RegistrationNumber
		{
			get
			{
				return Attributes["RegistrationNumber"].Value as string;
			}
			set
			{
				Attributes["RegistrationNumber"].Value = value;
			}
		}

		/// <summary>
		/// RegistrationYear and RegistrationMonth are two independent ints. Nothing in this class
		/// checks their range, so a month of 13 is passed to the attribute as given.
		/// </summary>
		public int RegistrationYear
		{
			get
			{
				return (int)(System.Int32) Attributes["RegistrationYear"].Value;
			}
			set
			{
				Attributes["RegistrationYear"].Value = value;
			}
		}

		public int RegistrationMonth
		{
			get
			{
				return (int)(System.Int32) Attributes["RegistrationMonth"].Value;
			}
			set
			{
				Attributes["RegistrationMonth"].Value = value;
			}
		}

		public string SenderSiteId
		{
			get
			{
				return Attributes["SenderSiteId"].Value as string;
			}
			set
			{
				Attributes["SenderSiteId"].Value = value;
			}
		}

		public string OriginalNCC1
		{
			get
			{
				return Attributes["OriginalNCC1"].Value as string;
			}
			set
			{
				Attributes["OriginalNCC1"].Value = value;
			}
		}

		public string OriginalNCC2
		{
			get
			{
				return Attributes["OriginalNCC2"].Value as string;
			}
			set
			{
				Attributes["OriginalNCC2"].Value = value;
			}
		}

		public string SchemeName
		{
			get
			{
				return Attributes["SchemeName"].Value as string;
			}
			set
			{
				Attributes["SchemeName"].Value = value;
			}
		}

		public System.Guid SchemeId
		{
			get
			{
				return (System.Guid)(System.Guid) Attributes["SchemeId"].Value;
			}
			set
			{
				Attributes["SchemeId"].Value = value;
			}
		}

		public string Manufacturer
		{
			get
			{
				return Attributes["Manufacturer"].Value as string;
			}
			set
			{
				Attributes["Manufacturer"].Value = value;
			}
		}

		public string Model
		{
			get
			{
				return Attributes["Model"].Value as string;
			}
			set
			{
				Attributes["Model"].Value = value;
			}
		}

		public string ClaimNumber
		{
			get
			{
				return Attributes["ClaimNumber"].Value as string;
			}
			set
			{
				Attributes["ClaimNumber"].Value = value;
			}
		}

		public string PolicyNumber
		{
			get
			{
				return Attributes["PolicyNumber"].Value as string;
			}
			set
			{
				Attributes["PolicyNumber"].Value = value;
			}
		}

		public string OtherReference
		{
			get
			{
				return Attributes["OtherReference"].Value as string;
			}
			set
			{
				Attributes["OtherReference"].Value = value;
			}
		}

		/// <summary>
		/// ReceivedByAudit and CompletedAudit are separate DateTime attributes. This class does not
		/// relate or order them, so each is read and written on its own.
		/// </summary>
		public System.DateTime ReceivedByAudit
		{
			get
			{
				return (System.DateTime)(System.DateTime) Attributes["ReceivedByAudit"].Value;
			}
			set
			{
				Attributes["ReceivedByAudit"].Value = value;
			}
		}

		/// <summary>
		/// The cast succeeds when the stored object is a boxed AuditRuleResultsEnum, which is what
		/// the setter stores.
		/// </summary>
		public AuditRuleResultsEnum ClaimStatus
		{
			get
			{
				return (AuditRuleResultsEnum)(AuditRuleResultsEnum) Attributes["ClaimStatus"].Value;
			}
			set
			{
				Attributes["ClaimStatus"].Value = value;
			}
		}

		public bool AutoAuthorised
		{
			get
			{
				return (bool)(System.Boolean) Attributes["AutoAuthorised"].Value;
			}
			set
			{
				Attributes["AutoAuthorised"].Value = value;
			}
		}

		/// <summary>
		/// GrandTotalIncVAT and GrandTotalExclVAT are stored independently. No code here derives
		/// one from the other or from the cost parts, so keeping them consistent is left to whoever
		/// sets them.
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency GrandTotalIncVAT
		{
			get
			{
				return (Garvidor.Common.BaseEntities.Currency)(Garvidor.Common.BaseEntities.Currency) Attributes["GrandTotalIncVAT"].Value;
			}
			set
			{
				Attributes["GrandTotalIncVAT"].Value = value;
			}
		}

		public Garvidor.Common.BaseEntities.Currency GrandTotalExclVAT
		{
			get
			{
				return (Garvidor.Common.BaseEntities.Currency)(Garvidor.Common.BaseEntities.Currency) Attributes["GrandTotalExclVAT"].Value;
			}
			set
			{
				Attributes["GrandTotalExclVAT"].Value = value;
			}
		}

		public AuthorisationStatusEnum AuthStatus
		{
			get
			{
				return (AuthorisationStatusEnum)(AuthorisationStatusEnum) Attributes["AuthStatus"].Value;
			}
			set
			{
				Attributes["AuthStatus"].Value = value;
			}
		}

		public VehicleTypeEnum VehicleType
		{
			get
			{
				return (VehicleTypeEnum)(VehicleTypeEnum) Attributes["VehicleType"].Value;
			}
			set
			{
				Attributes["VehicleType"].Value = value;
			}
		}

		public AuditModeEnum AuditMode
		{
			get
			{
				return (AuditModeEnum)(AuditModeEnum) Attributes["AuditMode"].Value;
			}
			set
			{
				Attributes["AuditMode"].Value = value;
			}
		}

		public string RoutedNCC
		{
			get
			{
				return Attributes["RoutedNCC"].Value as string;
			}
			set
			{
				Attributes["RoutedNCC"].Value = value;
			}
		}

		public string RedirectedNCC
		{
			get
			{
				return Attributes["RedirectedNCC"].Value as string;
			}
			set
			{
				Attributes["RedirectedNCC"].Value = value;
			}
		}

		public string AuditEngineerCode
		{
			get
			{
				return Attributes["AuditEngineerCode"].Value as string;
			}
			set
			{
				Attributes["AuditEngineerCode"].Value = value;
			}
		}

		public string CreatorSiteId
		{
			get
			{
				return Attributes["CreatorSiteId"].Value as string;
			}
			set
			{
				Attributes["CreatorSiteId"].Value = value;
			}
		}

		public SalvageCategoryEnum ABICategory
		{
			get
			{
				return (SalvageCategoryEnum)(SalvageCategoryEnum) Attributes["ABICategory"].Value;
			}
			set
			{
				Attributes["ABICategory"].Value = value;
			}
		}

		public string ClaimType
		{
			get
			{
				return Attributes["ClaimType"].Value as string;
			}
			set
			{
				Attributes["ClaimType"].Value = value;
			}
		}

		/// <summary>
		/// PartsCost, LabourCost, PaintCost and OtherCosts are plain stored values. This class does
		/// not sum them into either grand total.
		/// </summary>
		public Garvidor.Common.BaseEntities.Currency PartsCost
		{
			get
			{
				return (Garvidor.Common.BaseEntities.Currency)(Garvidor.Common.BaseEntities.Currency) Attributes["PartsCost"].Value;
			}
			set
			{
				Attributes["PartsCost"].Value = value;
			}
		}

		public Garvidor.Common.BaseEntities.Currency LabourCost
		{
			get
			{
				return (Garvidor.Common.BaseEntities.Currency)(Garvidor.Common.BaseEntities.Currency) Attributes["LabourCost"].Value;
			}
			set
			{
				Attributes["LabourCost"].Value = value;
			}
		}

		public Garvidor.Common.BaseEntities.Currency PaintCost
		{
			get
			{
				return (Garvidor.Common.BaseEntities.Currency)(Garvidor.Common.BaseEntities.Currency) Attributes["PaintCost"].Value;
			}
			set
			{
				Attributes["PaintCost"].Value = value;
			}
		}

		public Garvidor.Common.BaseEntities.Currency OtherCosts
		{
			get
			{
				return (Garvidor.Common.BaseEntities.Currency)(Garvidor.Common.BaseEntities.Currency) Attributes["OtherCosts"].Value;
			}
			set
			{
				Attributes["OtherCosts"].Value = value;
			}
		}

		public string Originator
		{
			get
			{
				return Attributes["Originator"].Value as string;
			}
			set
			{
				Attributes["Originator"].Value = value;
			}
		}

		public System.Guid AssessmentID
		{
			get
			{
				return (System.Guid)(System.Guid) Attributes["AssessmentID"].Value;
			}
			set
			{
				Attributes["AssessmentID"].Value = value;
			}
		}

		public System.Guid SnapshotID
		{
			get
			{
				return (System.Guid)(System.Guid) Attributes["SnapshotID"].Value;
			}
			set
			{
				Attributes["SnapshotID"].Value = value;
			}
		}

		public bool FirstPassThroughAudit
		{
			get
			{
				return (bool)(System.Boolean) Attributes["FirstPassThroughAudit"].Value;
			}
			set
			{
				Attributes["FirstPassThroughAudit"].Value = value;
			}
		}

		public string RepairerSiteId
		{
			get
			{
				return Attributes["RepairerSiteId"].Value as string;
			}
			set
			{
				Attributes["RepairerSiteId"].Value = value;
			}
		}

		/// <summary>
		/// Follows the same pattern as RedirectedNCC, under its own key, and is independent of
		/// RedirectedNCC3 and RedirectedNCC4.
		/// </summary>
		public string RedirectedNCC2
		{
			get
			{
				return Attributes["RedirectedNCC2"].Value as string;
			}
			set
			{
				Attributes["RedirectedNCC2"].Value = value;
			}
		}

		public string RedirectedNCC3
		{
			get
			{
				return Attributes["RedirectedNCC3"].Value as string;
			}
			set
			{
				Attributes["RedirectedNCC3"].Value = value;
			}
		}

		public string RedirectedNCC4
		{
			get
			{
				return Attributes["RedirectedNCC4"].Value as string;
			}
			set
			{
				Attributes["RedirectedNCC4"].Value = value;
			}
		}

		public AuditValidationModeEnum VldtnRoutAction
		{
			get
			{
				return (AuditValidationModeEnum)(AuditValidationModeEnum) Attributes["VldtnRoutAction"].Value;
			}
			set
			{
				Attributes["VldtnRoutAction"].Value = value;
			}
		}

		public string VldtnRoutTerminal
		{
			get
			{
				return Attributes["VldtnRoutTerminal"].Value as string;
			}
			set
			{
				Attributes["VldtnRoutTerminal"].Value = value;
			}
		}

		public int VldtnRoutReturn
		{
			get
			{
				return (int)(System.Int32) Attributes["VldtnRoutReturn"].Value;
			}
			set
			{
				Attributes["VldtnRoutReturn"].Value = value;
			}
		}

		public System.DateTime CompletedAudit
		{
			get
			{
				return (System.DateTime)(System.DateTime) Attributes["CompletedAudit"].Value;
			}
			set
			{
				Attributes["CompletedAudit"].Value = value;
			}
		}

		public bool ApprovedRepairer
		{
			get
			{
				return (bool)(System.Boolean) Attributes["ApprovedRepairer"].Value;
			}
			set
			{
				Attributes["ApprovedRepairer"].Value = value;
			}
		}
	

		/// <summary>
		/// Reads the single associated entity through AsObject and casts it. The cast requires the
		/// associated object to be an AeeBusRole, the type given with typeof in the class-level
		/// Association declaration.
		/// </summary>
		public Garvidor.Enterprise.Entities.AeeBusRole AeeBusRole
		{
			get
			{
				return (Garvidor.Enterprise.Entities.AeeBusRole)Associated[Association.AeeBusRole].AsObject;
			}
			set
			{
				// Writes through the association's list view with Replace, while the getter reads
				// through AsObject, so reads and writes reach the same association through two
				// different views.
				Associated[Association.AeeBusRole].AsList.Replace(value);
			}
		}

		/// <summary>
		/// Has no setter, so in this class the rule children are reached, and changed, only through
		/// the returned list. The cast requires the association to hold an EntityList of
		/// AuditStatRule.
		/// </summary>
		public Garvidor.Common.BaseEntities.EntityList<Garvidor.AuditEntities.AuditStatRule> AuditStatRule
		{
			get
			{
				return (Garvidor.Common.BaseEntities.EntityList<Garvidor.AuditEntities.AuditStatRule>)Associated[Association.AuditStatRule].AsList;
			}
		}

		/// <summary>
		/// Read-only here: there is no setter, and the cast requires the association's object to be
		/// an AuditStatPredAuth.
		/// </summary>
		public Garvidor.AuditEntities.AuditStatPredAuth AuditStatPredAuth
		{
			get
			{
				return (Garvidor.AuditEntities.AuditStatPredAuth)Associated[Association.AuditStatPredAuth].AsObject;
			}
		}

		/// <summary>
		/// These keys are used both in the class-level Association declarations and in the
		/// Associated lookups above. AuditStatRule and AuditStatPredAuth declare the same names
		/// back to AuditStat.
		/// </summary>
		public static class Association
		{
			public const string AeeBusRole="AeeBusRole";
			public const string AuditStatRule="AuditStatRule";
			public const string AuditStatPredAuth="AuditStatPredAuth";
		}
	}
}
