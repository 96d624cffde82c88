/*
 * Defines a set of classes that each report which attributes of one kind of record hold a null
 * value. Each class passes an AttributeHashtable to the IsNullHelper base and reads it through the
 * inherited m_Attributes field. Every property uses its own name as a string key into m_Attributes
 * and returns true exactly when that entry's Value is null. Nothing is cached: each read repeats
 * the lookup, so the answer reflects the table as it stands at that moment. A caller builds an
 * instance from a record's attribute table and then queries the properties in any order.
 */
using System;
using System.Xml.Serialization;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region AuditLog
	/// <summary>
	/// Reports whether each audit-log attribute in the table is null. All sixteen properties follow
	/// the same lookup pattern, so adding a column means adding one more property whose key string
	/// matches the stored attribute name exactly.
	/// </summary>
	[Serializable]
	public class ECS_AuditLogIsNull : IsNullHelper
	{
		/// <summary>
		/// Hands the table to IsNullHelper, which exposes it as m_Attributes. The class keeps no
		/// other state of its own, so every property answer depends only on what that table holds.
		/// </summary>
		public ECS_AuditLogIsNull(AttributeHashtable attributes) : base(attributes) {}

		public bool AuditId
		{
			// Only a null Value gives true. A value that is present but empty, such as an empty
			// string, is not null and gives false.
			get { return m_Attributes["AuditId"].Value == null; }
		}

		public bool AuditType
		{
			get { return m_Attributes["AuditType"].Value == null; }
		}

		public bool CalcType
		{
			get { return m_Attributes["CalcType"].Value == null; }
		}

		/// <summary>
		/// Inside this class the simple name DateTime resolves to this bool property. Code added
		/// here that needs the System.DateTime type must qualify it.
		/// </summary>
		public bool DateTime
		{
			get { return m_Attributes["DateTime"].Value == null; }
		}

		public bool DocumentId
		{
			get { return m_Attributes["DocumentId"].Value == null; }
		}

		public bool InputData
		{
			get { return m_Attributes["InputData"].Value == null; }
		}

		public bool Message
		{
			get { return m_Attributes["Message"].Value == null; }
		}

		public bool OutputData
		{
			get { return m_Attributes["OutputData"].Value == null; }
		}

		/// <summary>
		/// The lookup uses this string literal, not the property name, so the key and the property
		/// name have to be kept in step by hand.
		/// </summary>
		public bool P8003Records
		{
			get { return m_Attributes["P8003Records"].Value == null; }
		}

		public bool RequestHostIP
		{
			get { return m_Attributes["RequestHostIP"].Value == null; }
		}

		public bool RequestHostName
		{
			get { return m_Attributes["RequestHostName"].Value == null; }
		}

		public bool ResponseServerIP
		{
			get { return m_Attributes["ResponseServerIP"].Value == null; }
		}

		public bool ResponseServerName
		{
			get { return m_Attributes["ResponseServerName"].Value == null; }
		}

		public bool SessionId
		{
			get { return m_Attributes["SessionId"].Value == null; }
		}

		public bool SnapshotId
		{
			get { return m_Attributes["SnapshotId"].Value == null; }
		}

		public bool Wan
		{
			get { return m_Attributes["Wan"].Value == null; }
		}


	}
	#endregion
	#region EngineSize
	/// <summary>
	/// Covers two attributes, Text and VehicleType, each answered by a single indexed lookup.
	/// </summary>
	[Serializable]
	public class EngineSizeIsNull : IsNullHelper
	{
		public EngineSizeIsNull(AttributeHashtable attributes) : base(attributes) {}

		public bool Text
		{
			get { return m_Attributes["Text"].Value == null; }
		}

		public bool VehicleType
		{
			get { return m_Attributes["VehicleType"].Value == null; }
		}


	}
	#endregion
	#region Entities_Permission
	/// <summary>
	/// Has a single property, Allow. It reports whether the stored value is missing, not whether
	/// permission is granted, so false here says nothing about what the value is.
	/// </summary>
	[Serializable]
	public class Entities_PermissionIsNull : IsNullHelper
	{
		public Entities_PermissionIsNull(AttributeHashtable attributes) : base(attributes) {}

		public bool Allow
		{
			get { return m_Attributes["Allow"].Value == null; }
		}


	}
	#endregion
	#region EscribeMapping
	/// <summary>
	/// Reports null state for five mapping attributes. Whatever is stored under SubModelCodes, even
	/// an empty string, gives false as long as it is not null.
	/// </summary>
	[Serializable]
	public class EscribeMappingIsNull : IsNullHelper
	{
		public EscribeMappingIsNull(AttributeHashtable attributes) : base(attributes) {}

		public bool GuideNo
		{
			get { return m_Attributes["GuideNo"].Value == null; }
		}

		public bool ModelSheet
		{
			get { return m_Attributes["ModelSheet"].Value == null; }
		}

		public bool ProjectCode
		{
			get { return m_Attributes["ProjectCode"].Value == null; }
		}

		public bool SubModelCodes
		{
			get { return m_Attributes["SubModelCodes"].Value == null; }
		}

		public bool TTSPartNo
		{
			get { return m_Attributes["TTSPartNo"].Value == null; }
		}


	}
	#endregion
	#region Events
	/// <summary>
	/// Reports whether RequestedBy and RequestedDate are null. A stored default date is still a
	/// value and gives false.
	/// </summary>
	[Serializable]
	public class EventsIsNull : IsNullHelper
	{
		public EventsIsNull(AttributeHashtable attributes) : base(attributes) {}

		public bool RequestedBy
		{
			get { return m_Attributes["RequestedBy"].Value == null; }
		}

		public bool RequestedDate
		{
			get { return m_Attributes["RequestedDate"].Value == null; }
		}


	}
	#endregion
	#region EventType
	/// <summary>
	/// Five properties. The one named System hides the System namespace for simple names inside
	/// this class, so code added here must write global::System to reach that namespace.
	/// </summary>
	[Serializable]
	public class EventTypeIsNull : IsNullHelper
	{
		public EventTypeIsNull(AttributeHashtable attributes) : base(attributes) {}

		public bool Code
		{
			get { return m_Attributes["Code"].Value == null; }
		}

		public bool Description
		{
			get { return m_Attributes["Description"].Value == null; }
		}

		public bool EventName
		{
			get { return m_Attributes["EventName"].Value == null; }
		}

		/// <summary>
		/// A property can be named EventType here because the enclosing class is EventTypeIsNull.
		/// C# forbids a member with the same name as its enclosing type.
		/// </summary>
		public bool EventType
		{
			get { return m_Attributes["EventType"].Value == null; }
		}

		public bool System
		{
			get { return m_Attributes["System"].Value == null; }
		}


	}
	#endregion
	#region EventTypeTranslation
	/// <summary>
	/// Only Translate is exposed. Any other attribute in the table has no null check through this
	/// class.
	/// </summary>
	[Serializable]
	public class EventTypeTranslationIsNull : IsNullHelper
	{
		public EventTypeTranslationIsNull(AttributeHashtable attributes) : base(attributes) {}

		public bool Translate
		{
			get { return m_Attributes["Translate"].Value == null; }
		}


	}
	#endregion
	#region ExclusionNote
	/// <summary>
	/// Active is checked for null only, so a stored false gives false here. Whether the note is
	/// active has to be read from the value itself.
	/// </summary>
	[Serializable]
	public class ExclusionNoteIsNull : IsNullHelper
	{
		public ExclusionNoteIsNull(AttributeHashtable attributes) : base(attributes) {}

		public bool Active
		{
			get { return m_Attributes["Active"].Value == null; }
		}

		public bool Code
		{
			get { return m_Attributes["Code"].Value == null; }
		}

		public bool Description
		{
			get { return m_Attributes["Description"].Value == null; }
		}

		public bool LastUpdatedDate
		{
			get { return m_Attributes["LastUpdatedDate"].Value == null; }
		}


	}
	#endregion
	#region ExternalServices
	/// <summary>
	/// Six properties over service-related attributes. Pwd and Usr report only whether a value is
	/// present; the stored values themselves are never returned through this class.
	/// </summary>
	[Serializable]
	public class ExternalServicesIsNull : IsNullHelper
	{
		public ExternalServicesIsNull(AttributeHashtable attributes) : base(attributes) {}

		public bool Domain
		{
			get { return m_Attributes["Domain"].Value == null; }
		}

		public bool Pwd
		{
			get { return m_Attributes["Pwd"].Value == null; }
		}

		public bool ServiceCode
		{
			get { return m_Attributes["ServiceCode"].Value == null; }
		}

		public bool ServiceDescription
		{
			get { return m_Attributes["ServiceDescription"].Value == null; }
		}

		public bool Url
		{
			get { return m_Attributes["Url"].Value == null; }
		}

		public bool Usr
		{
			get { return m_Attributes["Usr"].Value == null; }
		}


	}
	#endregion
	#region Extra
	/// <summary>
	/// Seven properties. Amount and AmountIndicator are separate keys, so one can be null while the
	/// other holds a value, and each must be checked on its own.
	/// </summary>
	[Serializable]
	public class ExtraIsNull : IsNullHelper
	{
		public ExtraIsNull(AttributeHashtable attributes) : base(attributes) {}

		public bool LabourText
		{
			get { return m_Attributes["LabourText"].Value == null; }
		}

		public bool Amount
		{
			get { return m_Attributes["Amount"].Value == null; }
		}

		public bool AmountIndicator
		{
			get { return m_Attributes["AmountIndicator"].Value == null; }
		}

		public bool DescriptionText
		{
			get { return m_Attributes["DescriptionText"].Value == null; }
		}

		public bool GuideNumber
		{
			get { return m_Attributes["GuideNumber"].Value == null; }
		}

		public bool ReferenceSequence
		{
			get { return m_Attributes["ReferenceSequence"].Value == null; }
		}

		public bool RepairMethod
		{
			get { return m_Attributes["RepairMethod"].Value == null; }
		}


	}
	#endregion
	#region ExtraParameter
	/// <summary>
	/// Six properties. ValueSQL is only compared with null; its text is neither read nor run by
	/// this class.
	/// </summary>
	[Serializable]
	public class ExtraParameterIsNull : IsNullHelper
	{
		public ExtraParameterIsNull(AttributeHashtable attributes) : base(attributes) {}

		public bool AeeFilterType
		{
			get { return m_Attributes["AeeFilterType"].Value == null; }
		}

		public bool Description
		{
			get { return m_Attributes["Description"].Value == null; }
		}

		public bool DisplayName
		{
			get { return m_Attributes["DisplayName"].Value == null; }
		}

		public bool ParameterName
		{
			get { return m_Attributes["ParameterName"].Value == null; }
		}

		public bool ParameterType
		{
			get { return m_Attributes["ParameterType"].Value == null; }
		}

		public bool ValueSQL
		{
			get { return m_Attributes["ValueSQL"].Value == null; }
		}


	}
	#endregion
	#region Features
	/// <summary>
	/// Seven properties. IsActive and IsPublic report whether a flag is absent, which is different
	/// from the flag being false.
	/// </summary>
	[Serializable]
	public class FeaturesIsNull : IsNullHelper
	{
		public FeaturesIsNull(AttributeHashtable attributes) : base(attributes) {}

		public bool Code
		{
			get { return m_Attributes["Code"].Value == null; }
		}

		public bool Comments
		{
			get { return m_Attributes["Comments"].Value == null; }
		}

		public bool Country
		{
			get { return m_Attributes["Country"].Value == null; }
		}

		public bool IsActive
		{
			get { return m_Attributes["IsActive"].Value == null; }
		}

		public bool IsPublic
		{
			get { return m_Attributes["IsPublic"].Value == null; }
		}

		public bool Name
		{
			get { return m_Attributes["Name"].Value == null; }
		}

		public bool VariableType
		{
			get { return m_Attributes["VariableType"].Value == null; }
		}


	}
	#endregion
	#region FeaturesByCompany
	/// <summary>
	/// Two properties, CustomData and IsActive, looked up independently. Repeated reads repeat the
	/// lookup rather than reuse an earlier answer.
	/// </summary>
	[Serializable]
	public class FeaturesByCompanyIsNull : IsNullHelper
	{
		public FeaturesByCompanyIsNull(AttributeHashtable attributes) : base(attributes) {}

		public bool CustomData
		{
			get { return m_Attributes["CustomData"].Value == null; }
		}

		public bool IsActive
		{
			get { return m_Attributes["IsActive"].Value == null; }
		}


	}
	#endregion
	#region FeatureSets
	/// <summary>
	/// Reports null state for the Code, Name and Value attributes.
	/// </summary>
	[Serializable]
	public class FeatureSetsIsNull : IsNullHelper
	{
		public FeatureSetsIsNull(AttributeHashtable attributes) : base(attributes) {}

		public bool Code
		{
			get { return m_Attributes["Code"].Value == null; }
		}

		public bool Name
		{
			get { return m_Attributes["Name"].Value == null; }
		}

		/// <summary>
		/// The string key Value is indexed first, and then the entry's own Value member is compared
		/// with null, so the two uses of the word refer to different things.
		/// </summary>
		public bool Value
		{
			get { return m_Attributes["Value"].Value == null; }
		}


	}
	#endregion
	#region FTPCopyJobDetails
	/// <summary>
	/// Six properties. User and UserID are distinct keys, so a table holding only one of them
	/// reports null for the other.
	/// </summary>
	[Serializable]
	public class FTPCopyJobDetailsIsNull : IsNullHelper
	{
		public FTPCopyJobDetailsIsNull(AttributeHashtable attributes) : base(attributes) {}

		public bool CompanyCode
		{
			get { return m_Attributes["CompanyCode"].Value == null; }
		}

		public bool Password
		{
			get { return m_Attributes["Password"].Value == null; }
		}

		public bool SourceURL
		{
			get { return m_Attributes["SourceURL"].Value == null; }
		}

		public bool TerminalID
		{
			get { return m_Attributes["TerminalID"].Value == null; }
		}

		public bool User
		{
			get { return m_Attributes["User"].Value == null; }
		}

		public bool UserID
		{
			get { return m_Attributes["UserID"].Value == null; }
		}


	}
	#endregion
	#region FuelType
	/// <summary>
	/// Only Text is exposed, the same key name EngineSizeIsNull uses. Each instance reads the table
	/// it was built with, so the two classes answer independently.
	/// </summary>
	[Serializable]
	public class FuelTypeIsNull : IsNullHelper
	{
		public FuelTypeIsNull(AttributeHashtable attributes) : base(attributes) {}

		public bool Text
		{
			get { return m_Attributes["Text"].Value == null; }
		}


	}
	#endregion
	#region FullModel
	/// <summary>
	/// The largest class here, with one property per model attribute. Many AZT keys come in pairs,
	/// one with a WU suffix and one without. Each member of a pair is a separate entry whose null
	/// state is reported on its own.
	/// </summary>
	[Serializable]
	public class FullModelIsNull : IsNullHelper
	{
		public FullModelIsNull(AttributeHashtable attributes) : base(attributes) {}

		public bool AZTAddScratchResist
		{
			get { return m_Attributes["AZTAddScratchResist"].Value == null; }
		}

		public bool AZTPrepColours
		{
			get { return m_Attributes["AZTPrepColours"].Value == null; }
		}

		public bool AZTPrepColoursWU
		{
			get { return m_Attributes["AZTPrepColoursWU"].Value == null; }
		}

		public bool AZTPrepDegrease
		{
			get { return m_Attributes["AZTPrepDegrease"].Value == null; }
		}

		public bool AZTPrepDegreaseWU
		{
			get { return m_Attributes["AZTPrepDegreaseWU"].Value == null; }
		}

		public bool AZTPrepIDManuf
		{
			get { return m_Attributes["AZTPrepIDManuf"].Value == null; }
		}

		public bool AZTPrepIDManufWU
		{
			get { return m_Attributes["AZTPrepIDManufWU"].Value == null; }
		}

		public bool AZTPrepMaskGlass
		{
			get { return m_Attributes["AZTPrepMaskGlass"].Value == null; }
		}

		public bool AZTPrepMaskGlassWU
		{
			get { return m_Attributes["AZTPrepMaskGlassWU"].Value == null; }
		}

		public bool AZTPrepMasking
		{
			get { return m_Attributes["AZTPrepMasking"].Value == null; }
		}

		public bool AZTPrepMaskingWU
		{
			get { return m_Attributes["AZTPrepMaskingWU"].Value == null; }
		}

		public bool AZTPrepMixing
		{
			get { return m_Attributes["AZTPrepMixing"].Value == null; }
		}

		public bool AZTPrepMixingWU
		{
			get { return m_Attributes["AZTPrepMixingWU"].Value == null; }
		}

		public bool AZTPrepSample
		{
			get { return m_Attributes["AZTPrepSample"].Value == null; }
		}

		public bool AZTPrepSampleWU
		{
			get { return m_Attributes["AZTPrepSampleWU"].Value == null; }
		}

		/// <summary>
		/// The Cvp_ keys keep their underscore and mixed case exactly as written, and the indexer
		/// receives this literal text.
		/// </summary>
		public bool Cvp_Manufacturer
		{
			get { return m_Attributes["Cvp_Manufacturer"].Value == null; }
		}

		public bool Cvp_Manufcode
		{
			get { return m_Attributes["Cvp_Manufcode"].Value == null; }
		}

		public bool Cvp_Modcode
		{
			get { return m_Attributes["Cvp_Modcode"].Value == null; }
		}

		public bool Cvp_Model
		{
			get { return m_Attributes["Cvp_Model"].Value == null; }
		}

		public bool Cvp_Modeloptions
		{
			get { return m_Attributes["Cvp_Modeloptions"].Value == null; }
		}

		public bool Cvp_Vercode
		{
			get { return m_Attributes["Cvp_Vercode"].Value == null; }
		}

		public bool Cvp_Version
		{
			get { return m_Attributes["Cvp_Version"].Value == null; }
		}

		public bool Cvp_Versionc
		{
			get { return m_Attributes["Cvp_Versionc"].Value == null; }
		}

		public bool DateCode
		{
			get { return m_Attributes["DateCode"].Value == null; }
		}

		public bool DoorsCode
		{
			get { return m_Attributes["DoorsCode"].Value == null; }
		}

		public bool EngineCode
		{
			get { return m_Attributes["EngineCode"].Value == null; }
		}

		public bool IsImported
		{
			get { return m_Attributes["IsImported"].Value == null; }
		}

		public bool ModelOptions
		{
			get { return m_Attributes["ModelOptions"].Value == null; }
		}

		public bool PhantomTimeBasis
		{
			get { return m_Attributes["PhantomTimeBasis"].Value == null; }
		}

		public bool SModelCode
		{
			get { return m_Attributes["SModelCode"].Value == null; }
		}

		/// <summary>
		/// The numbered keys ending in 01 and 02 are separate entries. There is no loop or shared
		/// check, so each further number needs its own property.
		/// </summary>
		public bool VehicleAddModOpsCode01
		{
			get { return m_Attributes["VehicleAddModOpsCode01"].Value == null; }
		}

		public bool VehicleAddModOpsCode02
		{
			get { return m_Attributes["VehicleAddModOpsCode02"].Value == null; }
		}

		public bool VehicleAddModOpsDesc01
		{
			get { return m_Attributes["VehicleAddModOpsDesc01"].Value == null; }
		}

		public bool VehicleAddModOpsDesc02
		{
			get { return m_Attributes["VehicleAddModOpsDesc02"].Value == null; }
		}

		public bool VehicleApprox
		{
			get { return m_Attributes["VehicleApprox"].Value == null; }
		}

		public bool VersionModelSheet
		{
			get { return m_Attributes["VersionModelSheet"].Value == null; }
		}

		public bool ManufacturerName
		{
			get { return m_Attributes["ManufacturerName"].Value == null; }
		}

		public bool ManufDatCode
		{
			get { return m_Attributes["ManufDatCode"].Value == null; }
		}

		public bool ModelName
		{
			get { return m_Attributes["ModelName"].Value == null; }
		}

		public bool NumDoors
		{
			get { return m_Attributes["NumDoors"].Value == null; }
		}

		public bool NumSeats
		{
			get { return m_Attributes["NumSeats"].Value == null; }
		}

		/// <summary>
		/// OriginalManufacturerName and ManufacturerName are separate keys, so either one may be
		/// null while the other holds a value.
		/// </summary>
		public bool OriginalManufacturerName
		{
			get { return m_Attributes["OriginalManufacturerName"].Value == null; }
		}

		public bool OriginalModelName
		{
			get { return m_Attributes["OriginalModelName"].Value == null; }
		}

		public bool OriginalSubModelName
		{
			get { return m_Attributes["OriginalSubModelName"].Value == null; }
		}

		public bool PaintCodes
		{
			get { return m_Attributes["PaintCodes"].Value == null; }
		}

		public bool SubModelName
		{
			get { return m_Attributes["SubModelName"].Value == null; }
		}

		public bool VehicleType
		{
			get { return m_Attributes["VehicleType"].Value == null; }
		}


	}
	#endregion
	#region WELMELIOExclusions
	/// <summary>
	/// Three properties, CompanyCode, Description and ExternalCode, each a lookup by its literal
	/// name.
	/// </summary>
	[Serializable]
	public class WELMELIOExclusionsIsNull : IsNullHelper
	{
		public WELMELIOExclusionsIsNull(AttributeHashtable attributes) : base(attributes) {}

		public bool CompanyCode
		{
			get { return m_Attributes["CompanyCode"].Value == null; }
		}

		public bool Description
		{
			get { return m_Attributes["Description"].Value == null; }
		}

		public bool ExternalCode
		{
			get { return m_Attributes["ExternalCode"].Value == null; }
		}


	}
	#endregion
	#region GCSplitCalc
	/// <summary>
	/// Reports null state for each amount attribute of a split calculation. It does no arithmetic,
	/// so a stored zero amount gives false and only a null value gives true.
	/// </summary>
	[Serializable]
	public class GCSplitCalcIsNull : IsNullHelper
	{
		public GCSplitCalcIsNull(AttributeHashtable attributes) : base(attributes) {}

		public bool CalcSplitCode
		{
			get { return m_Attributes["CalcSplitCode"].Value == null; }
		}

		public bool ClcSplitExecDate
		{
			get { return m_Attributes["ClcSplitExecDate"].Value == null; }
		}

		public bool OverAllDiscountAmt
		{
			get { return m_Attributes["OverAllDiscountAmt"].Value == null; }
		}

		public bool PanMechLabourDiscntAmount
		{
			get { return m_Attributes["PanMechLabourDiscntAmount"].Value == null; }
		}

		public bool PartsAmtCalmeZa
		{
			get { return m_Attributes["PartsAmtCalmeZa"].Value == null; }
		}

		public bool PartsAmtBInpart
		{
			get { return m_Attributes["PartsAmtBInpart"].Value == null; }
		}

		public bool PartsAmtInpart
		{
			get { return m_Attributes["PartsAmtInpart"].Value == null; }
		}

		public bool PartsAmtOther
		{
			get { return m_Attributes["PartsAmtOther"].Value == null; }
		}

		public bool TotalAdditionalAmt
		{
			get { return m_Attributes["TotalAdditionalAmt"].Value == null; }
		}

		public bool TotalAmtBettDedPrts
		{
			get { return m_Attributes["TotalAmtBettDedPrts"].Value == null; }
		}

		public bool TotalAmtDeduction
		{
			get { return m_Attributes["TotalAmtDeduction"].Value == null; }
		}

		public bool TotalAmtDiscount
		{
			get { return m_Attributes["TotalAmtDiscount"].Value == null; }
		}

		public bool TotalAmtDmgNotCvrd
		{
			get { return m_Attributes["TotalAmtDmgNotCvrd"].Value == null; }
		}

		public bool TotalAmtEstimate
		{
			get { return m_Attributes["TotalAmtEstimate"].Value == null; }
		}

		/// <summary>
		/// The key text is used verbatim. The stored attribute has to carry this same spelling for
		/// the lookup to reach it.
		/// </summary>
		public bool TotalAmtExlcudingVAT
		{
			get { return m_Attributes["TotalAmtExlcudingVAT"].Value == null; }
		}

		public bool TotalAmtExtras
		{
			get { return m_Attributes["TotalAmtExtras"].Value == null; }
		}

		public bool TotalAmtFranchise
		{
			get { return m_Attributes["TotalAmtFranchise"].Value == null; }
		}

		public bool TotalAmtIncludingVAT
		{
			get { return m_Attributes["TotalAmtIncludingVAT"].Value == null; }
		}

		public bool TotalAmtIREMat
		{
			get { return m_Attributes["TotalAmtIREMat"].Value == null; }
		}

		public bool TotalAmtLabour
		{
			get { return m_Attributes["TotalAmtLabour"].Value == null; }
		}

		/// <summary>
		/// TotalAmtLbr2 through TotalAmtLbr6 are five independent keys, and TotalAmtLabour is a
		/// separate entry from all of them.
		/// </summary>
		public bool TotalAmtLbr2
		{
			get { return m_Attributes["TotalAmtLbr2"].Value == null; }
		}

		public bool TotalAmtLbr3
		{
			get { return m_Attributes["TotalAmtLbr3"].Value == null; }
		}

		public bool TotalAmtLbr4
		{
			get { return m_Attributes["TotalAmtLbr4"].Value == null; }
		}

		public bool TotalAmtLbr5
		{
			get { return m_Attributes["TotalAmtLbr5"].Value == null; }
		}

		public bool TotalAmtLbr6
		{
			get { return m_Attributes["TotalAmtLbr6"].Value == null; }
		}

		public bool TotalAmtLbrPnlMech
		{
			get { return m_Attributes["TotalAmtLbrPnlMech"].Value == null; }
		}

		public bool TotalAmtMalfunctions
		{
			get { return m_Attributes["TotalAmtMalfunctions"].Value == null; }
		}

		public bool TotalAmtPaintMaterial
		{
			get { return m_Attributes["TotalAmtPaintMaterial"].Value == null; }
		}

		public bool TotalAmtPrts
		{
			get { return m_Attributes["TotalAmtPrts"].Value == null; }
		}

		public bool TotalAmtPrtsSupplied
		{
			get { return m_Attributes["TotalAmtPrtsSupplied"].Value == null; }
		}

		public bool TotalAmtRepCost
		{
			get { return m_Attributes["TotalAmtRepCost"].Value == null; }
		}

		public bool TotalAmtSundryPrts
		{
			get { return m_Attributes["TotalAmtSundryPrts"].Value == null; }
		}

		public bool TotalAmtSuppWorkAmt
		{
			get { return m_Attributes["TotalAmtSuppWorkAmt"].Value == null; }
		}


	}
	#endregion
	#region GeneralConfigurations
	/// <summary>
	/// Seven properties whose names and keys are in upper case, with NTC_HEADER keeping its
	/// underscore. BEGINDATE and ENDDATE are checked separately: a configuration with a start date
	/// but no end date gives false for BEGINDATE and true for ENDDATE.
	/// </summary>
	[Serializable]
	public class GeneralConfigurationsIsNull : IsNullHelper
	{
		public GeneralConfigurationsIsNull(AttributeHashtable attributes) : base(attributes) {}

		public bool BEGINDATE
		{
			get { return m_Attributes["BEGINDATE"].Value == null; }
		}

		public bool CODE
		{
			get { return m_Attributes["CODE"].Value == null; }
		}

		public bool COUNTRYCODE
		{
			get { return m_Attributes["COUNTRYCODE"].Value == null; }
		}

		public bool CURRENTVALUE
		{
			get { return m_Attributes["CURRENTVALUE"].Value == null; }
		}

		public bool DESCRIPTION
		{
			get { return m_Attributes["DESCRIPTION"].Value == null; }
		}

		public bool ENDDATE
		{
			get { return m_Attributes["ENDDATE"].Value == null; }
		}

		public bool NTC_HEADER
		{
			get { return m_Attributes["NTC_HEADER"].Value == null; }
		}


	}
	#endregion
}
