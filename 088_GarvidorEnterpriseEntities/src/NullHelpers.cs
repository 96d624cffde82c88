/*
 * Reports, one attribute at a time, whether a value is missing from an attribute table. Each class
 * takes an AttributeHashtable in its constructor, passes it to the IsNullHelper base, and adds
 * read-only bool properties. Each property looks up the entry whose key is a string literal
 * spelled like the property's own name, and returns true when that entry's Value is a null
 * reference. Nothing is cached or written back, so every read reflects the table at that moment,
 * and callers may read the properties in any order and as often as they like.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	#region POCIsNull
	/// <summary>
	/// SerializableAttribute is not inherited, so each subclass declares it again for its own
	/// instances to be serializable. The same attribute appears on every class below for this
	/// reason.
	/// </summary>
	[Serializable]
	public class POCIsNull : IsNullHelper 
	{
		/// <summary>
		/// The constructor only forwards the table to the base. The properties then reach it
		/// through the inherited m_Attributes field, and this class makes no copy of it.
		/// </summary>
		public POCIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}

		#region Properties
		public bool ContactType
		{
			// Only a true null reference yields true. An empty string, a zero or DBNull.Value
			// stored as Value is a non-null object, so each of these makes the property return
			// false. The getter reads .Value directly from the lookup result, so it expects an
			// entry under "ContactType" to be present.
			get{ return  m_Attributes["ContactType"].Value == null; }
		}
		#endregion
	}
	#endregion

	#region PolicyIsNull
	/// <summary>
	/// Each property here is paired with a table key of identical spelling. To check a new
	/// attribute, add a property whose string literal matches the key that the table is filled
	/// with.
	/// </summary>
	[Serializable]
	public class PolicyIsNull : IsNullHelper 
	{
		/// <summary>
		/// Receives the table whose entries the policy checks below inspect. The base receives the
		/// table before any property can read it.
		/// </summary>
		public PolicyIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}

		#region Properties
		public bool CertificateNumber
		{
			// The bool says whether a value is present, not what the certificate number is. For
			// example, Value null gives true, while Value "" gives false because an empty string
			// is still an object.
			get{ return  m_Attributes["CertificateNumber"].Value == null; }
		}
		public bool CoverType
		{
			get{ return  m_Attributes["CoverType"].Value == null; }
		}		
		public bool Excess
		{
			// Worked case: if the "Excess" entry holds a boxed 0, then 0 == null is false, so
			// Excess reports the value as present even though it is zero.
			get{ return  m_Attributes["Excess"].Value == null; }
		}
		public bool ExcessTBA
		{
			// "ExcessTBA" is a separate key from "Excess", and each is tested on its own. Both
			// properties can be true, or both false, at the same time.
			get{ return  m_Attributes["ExcessTBA"].Value == null; }
		}
		public bool FirstSecondSaleCode
		{
			get{ return  m_Attributes["FirstSecondSaleCode"].Value == null; }
		}
		public bool NewVehicle
		{
			get{ return  m_Attributes["NewVehicle"].Value == null; }
		}
		public bool PolicyExpiryDate
		{
			get{ return  m_Attributes["PolicyExpiryDate"].Value == null; }
		}
		public bool PolicyIssuedDate
		{
			get{ return  m_Attributes["PolicyIssuedDate"].Value == null; }
		}
		public bool PolicyNumber
		{
			get{ return  m_Attributes["PolicyNumber"].Value == null; }
		}
		public bool PolicyType
		{
			get{ return  m_Attributes["PolicyType"].Value == null; }
		}
		public bool ProductDescription
		{
			get{ return  m_Attributes["ProductDescription"].Value == null; }
		}
		public bool Renewal
		{
			get{ return  m_Attributes["Renewal"].Value == null; }
		}
		public bool VATPortionPayablePcnt
		{
			get{ return  m_Attributes["VATPortionPayablePcnt"].Value == null; }
		}
		public bool VATStatus
		{
			get{ return  m_Attributes["VATStatus"].Value == null; }
		}
		#endregion
	}
	#endregion
	
	#region PreAssessmentIsNull
	/// <summary>
	/// Most keys here carry a P prefix, and the property name mirrors each literal exactly. When
	/// renaming, keep the property and its literal in step, because only the literal decides which
	/// entry is read.
	/// </summary>
	[Serializable]
	public class PreAssessmentIsNull : IsNullHelper 
	{
		/// <summary>
		/// Forwards the table to the base, like the other constructors. All the P-prefixed checks
		/// below read that one table.
		/// </summary>
		public PreAssessmentIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}

		#region Properties
		public bool AssignedDate
		{
			get{ return  m_Attributes["AssignedDate"].Value == null; }
		}
		public bool CodeReference1
		{
			get{ return  m_Attributes["CodeReference1"].Value == null; }
		}
		public bool CodeReference2
		{
			get{ return  m_Attributes["CodeReference2"].Value == null; }
		}
		public bool PAccidentCause
		{
			get{ return  m_Attributes["PAccidentCause"].Value == null; }
		}
		public bool PAccidentDescription
		{
			get{ return  m_Attributes["PAccidentDescription"].Value == null; }
		}
		public bool PAdminData1
		{
			get{ return  m_Attributes["PAdminData1"].Value == null; }
		}
		public bool PAdminData2
		{
			get{ return  m_Attributes["PAdminData2"].Value == null; }
		}
		public bool PAdminData3
		{
			get{ return  m_Attributes["PAdminData3"].Value == null; }
		}
		public bool PAdminData4
		{
			get{ return  m_Attributes["PAdminData4"].Value == null; }
		}
		public bool PAfterVATdeductible
		{
			get{ return  m_Attributes["PAfterVATdeductible"].Value == null; }
		}
		/// <summary>
		/// Returns true only when the "PAssessmentNumber" entry's Value is null. A stored number,
		/// even 0, gives false.
		/// </summary>
		public bool PAssessmentNumber
		{
			get{ return  m_Attributes["PAssessmentNumber"].Value == null; }
		}
		public bool PAssessmentType
		{
			get{ return  m_Attributes["PAssessmentType"].Value == null; }
		}	
		public bool PBodyShop
		{
			get{ return  m_Attributes["PBodyShop"].Value == null; }
		}
		public bool PBrand
		{
			get{ return  m_Attributes["PBrand"].Value == null; }
		}
		public bool PCaseType
		{
			get{ return  m_Attributes["PCaseType"].Value == null; }
		}
		public bool PClaimReferenceNumber
		{
			get{ return  m_Attributes["PClaimReferenceNumber"].Value == null; }
		}
		public bool PCommercialValue
		{
			get{ return  m_Attributes["PCommercialValue"].Value == null; }
		}
		public bool PContactPhone
		{
			get{ return  m_Attributes["PContactPhone"].Value == null; }
		}
		public bool PContrary
		{
			get{ return  m_Attributes["PContrary"].Value == null; }
		}
		public bool PCreatedBy
		{
			get{ return  m_Attributes["PCreatedBy"].Value == null; }
		}
		public bool PCreationDate
		{
			get{ return  m_Attributes["PCreationDate"].Value == null; }
		}
		public bool PCurrentPurchaseValue
		{
			get{ return  m_Attributes["PCurrentPurchaseValue"].Value == null; }
		}
		public bool PDateOfIncident
		{
			get{ return  m_Attributes["PDateOfIncident"].Value == null; }
		}
		public bool PDeducInPcnt
		{
			get{ return  m_Attributes["PDeducInPcnt"].Value == null; }
		}
		public bool PDeducMinAmount
		{
			get{ return  m_Attributes["PDeducMinAmount"].Value == null; }
		}
		public bool PDeliveryPromiseDate
		{
			get{ return  m_Attributes["PDeliveryPromiseDate"].Value == null; }
		}
		public bool PFirstContactDate
		{
			get{ return  m_Attributes["PFirstContactDate"].Value == null; }
		}
		public bool PGeneralCondition
		{
			get{ return  m_Attributes["PGeneralCondition"].Value == null; }
		}
		public bool PInspectionDate
		{
			get{ return  m_Attributes["PInspectionDate"].Value == null; }
		}
		public bool PInsuredAmount
		{
			get{ return  m_Attributes["PInsuredAmount"].Value == null; }
		}
		public bool PInsuredName
		{
			get{ return  m_Attributes["PInsuredName"].Value == null; }
		}
		public bool PInsuredSurname
		{
			get{ return  m_Attributes["PInsuredSurname"].Value == null; }
		}
		public bool PInternalReference
		{
			get{ return  m_Attributes["PInternalReference"].Value == null; }
		}
		public bool PLocation
		{
			get{ return  m_Attributes["PLocation"].Value == null; }
		}	
		public bool PModel
		{
			get{ return  m_Attributes["PModel"].Value == null; }
		}
		public bool POdometer
		{
			get{ return  m_Attributes["POdometer"].Value == null; }
		}
		/// <summary>
		/// "PPolicyExpiryDate" is a different key from the "PolicyExpiryDate" read by PolicyIsNull.
		/// Each class reads its own table, so the two answers are independent.
		/// </summary>
		public bool PPolicyExpiryDate
		{
			get{ return  m_Attributes["PPolicyExpiryDate"].Value == null; }
		}
		public bool PPolicyIssuedDate
		{
			get{ return  m_Attributes["PPolicyIssuedDate"].Value == null; }
		}
		public bool PPolicyNumber
		{
			get{ return  m_Attributes["PPolicyNumber"].Value == null; }
		}	
		public bool PReference
		{
			get{ return  m_Attributes["PReference"].Value == null; }
		}
		public bool PRegistration
		{
			get{ return  m_Attributes["PRegistration"].Value == null; }
		}
		public bool PRepairAssignedDate
		{
			get{ return  m_Attributes["PRepairAssignedDate"].Value == null; }
		}
		public bool PRepairCompletedDate
		{
			get{ return  m_Attributes["PRepairCompletedDate"].Value == null; }
		}
		public bool PRepairEstCost
		{
			get{ return  m_Attributes["PRepairEstCost"].Value == null; }
		}
		public bool PRepairStartDate
		{
			get{ return  m_Attributes["PRepairStartDate"].Value == null; }
		}
		public bool PSalvageValue
		{
			get{ return  m_Attributes["PSalvageValue"].Value == null; }
		}
		public bool PSerialNumber
		{
			get{ return  m_Attributes["PSerialNumber"].Value == null; }
		}
		public bool PVehicleAdquisitionValue
		{
			get{ return  m_Attributes["PVehicleAdquisitionValue"].Value == null; }
		}
		public bool PVehicleEngineNumber
		{
			get{ return  m_Attributes["PVehicleEngineNumber"].Value == null; }
		}
		public bool PVehicleEngineType
		{
			get{ return  m_Attributes["PVehicleEngineType"].Value == null; }
		}
		public bool PVehicleGearBox
		{
			get{ return  m_Attributes["PVehicleGearBox"].Value == null; }
		}
		/// <summary>
		/// The key begins with a lowercase p, matching the property name. The lookup uses this
		/// exact literal, so writing "PVehiclePolicyYear" here would address a different key.
		/// </summary>
		public bool pVehiclePolicyYear
		{
			get{ return  m_Attributes["pVehiclePolicyYear"].Value == null; }
		}
		public bool PVIN
		{
			get{ return  m_Attributes["PVIN"].Value == null; }
		}
		public bool PWAN
		{
			get{ return  m_Attributes["PWAN"].Value == null; }
		}
		public bool PYearManufacture
		{
			get{ return  m_Attributes["PYearManufacture"].Value == null; }
		}
		#endregion
	}
	#endregion

	#region PreAssessmentFieldsIsNull
	/// <summary>
	/// Wraps the table for one field record and checks its P-prefixed keys. These keys are separate
	/// from those in PreAssessmentIsNull, even where the names look alike.
	/// </summary>
	[Serializable]
	public class PreAssessmentFieldsIsNull : IsNullHelper 
	{
		public PreAssessmentFieldsIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}

		#region Properties
		public bool PCode
		{
			get{ return  m_Attributes["PCode"].Value == null; }
		}
		public bool PControlType
		{
			get{ return  m_Attributes["PControlType"].Value == null; }
		}
		public bool PDataValue
		{
			// True only for a null "PDataValue". A field whose data is an empty string counts as
			// present and returns false.
			get{ return  m_Attributes["PDataValue"].Value == null; }
		}
		public bool PFieldDataType
		{
			get{ return  m_Attributes["PFieldDataType"].Value == null; }
		}
		public bool PFieldName
		{
			get{ return  m_Attributes["PFieldName"].Value == null; }
		}
		public bool PLabelText
		{
			get{ return  m_Attributes["PLabelText"].Value == null; }
		}
		public bool PMetaData
		{
			get{ return  m_Attributes["PMetaData"].Value == null; }
		}
		public bool PSequenceNumber
		{
			// A sequence number of 0 is a boxed value, not null. It therefore returns false here,
			// so zero cannot be told apart from any other stored number by this check.
			get{ return  m_Attributes["PSequenceNumber"].Value == null; }
		}
		#endregion
	}
	#endregion
	
	#region PreContactDetailsIsNull
	/// <summary>
	/// Checks the contact-detail keys, one property each. Each result is independent, so working
	/// out "has any phone number" means combining several of these properties.
	/// </summary>
	[Serializable]
	public class PreContactDetailsIsNull : IsNullHelper 
	{
		public PreContactDetailsIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}

		#region Properties
		public bool PComments
		{
			get{ return  m_Attributes["PComments"].Value == null; }
		}
		public bool PContactType
		{
			get{ return  m_Attributes["PContactType"].Value == null; }
		}
		public bool PEmailAddress1
		{
			get{ return  m_Attributes["PEmailAddress1"].Value == null; }
		}
		public bool PEmailAddress2
		{
			get{ return  m_Attributes["PEmailAddress2"].Value == null; }
		}
		public bool PForename
		{
			get{ return  m_Attributes["PForename"].Value == null; }
		}
		public bool PLegalCertificate
		{
			get{ return  m_Attributes["PLegalCertificate"].Value == null; }
		}
		/// <summary>
		/// "PLine01" to "PLine04" are four separate keys. To learn whether any address line is
		/// present, a caller must test all four, because each property inspects only its own entry.
		/// </summary>
		public bool PLine01
		{
			get{ return  m_Attributes["PLine01"].Value == null; }
		}
		public bool PLine02
		{
			get{ return  m_Attributes["PLine02"].Value == null; }
		}
		public bool PLine03
		{
			get{ return  m_Attributes["PLine03"].Value == null; }
		}
		public bool PLine04
		{
			get{ return  m_Attributes["PLine04"].Value == null; }
		}
		public bool PName
		{
			get{ return  m_Attributes["PName"].Value == null; }
		}
		public bool PPostCode
		{
			get{ return  m_Attributes["PPostCode"].Value == null; }
		}
		public bool PSurname
		{
			get{ return  m_Attributes["PSurname"].Value == null; }
		}
		public bool PTelBusiness
		{
			get{ return  m_Attributes["PTelBusiness"].Value == null; }
		}
		public bool PTelFax
		{
			get{ return  m_Attributes["PTelFax"].Value == null; }
		}
		/// <summary>
		/// Like the other telephone checks, this one tests only the "PTelHome" entry. A home number
		/// being null says nothing about "PTelMobile" or "PTelBusiness".
		/// </summary>
		public bool PTelHome
		{
			get{ return  m_Attributes["PTelHome"].Value == null; }
		}
		public bool PTelMobile
		{
			get{ return  m_Attributes["PTelMobile"].Value == null; }
		}
		public bool PTelOther
		{
			get{ return  m_Attributes["PTelOther"].Value == null; }
		}
		public bool PTitle
		{
			get{ return  m_Attributes["PTitle"].Value == null; }
		}
		#endregion
	}
	#endregion

	#region PreModelSheetTreeItemIsNull
	/// <summary>
	/// The keys here have no P prefix. The property names still match the literals letter for
	/// letter.
	/// </summary>
	[Serializable]
	public class PreModelSheetTreeItemIsNull : IsNullHelper 
	{
		public PreModelSheetTreeItemIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}

		#region Properties
		public bool BodyCode
		{
			get{ return  m_Attributes["BodyCode"].Value == null; }
		}
		public bool BodyDescription
		{
			get{ return  m_Attributes["BodyDescription"].Value == null; }
		}
		public bool ManufacturerCode
		{
			get{ return  m_Attributes["ManufacturerCode"].Value == null; }
		}
		public bool ManufacturerDescription
		{
			get{ return  m_Attributes["ManufacturerDescription"].Value == null; }
		}
		/// <summary>
		/// Reports null on the "ManufPKey" entry. If it holds a numeric key of 0, the result is
		/// false, since only a null reference counts.
		/// </summary>
		public bool ManufPKey
		{
			get{ return  m_Attributes["ManufPKey"].Value == null; }
		}
		public bool MDatesPosition
		{
			get{ return  m_Attributes["MDatesPosition"].Value == null; }
		}
		public bool ModelCode
		{
			get{ return  m_Attributes["ModelCode"].Value == null; }
		}
		public bool ModelDatesDescription
		{
			get{ return  m_Attributes["ModelDatesDescription"].Value == null; }
		}
		public bool ModelDescription
		{
			get{ return  m_Attributes["ModelDescription"].Value == null; }
		}
		public bool ModelSheet
		{
			get{ return  m_Attributes["ModelSheet"].Value == null; }
		}
		public bool VehicleType
		{
			get{ return  m_Attributes["VehicleType"].Value == null; }
		}
		#endregion
	}
	#endregion

	#region PresetRateIsNull
	/// <summary>
	/// Four checks over the table for a preset rate. "ApplicableFromDate", "CreatedDate" and
	/// "Description" also appear in other classes here but are read from this instance's own table.
	/// </summary>
	[Serializable]
	public class PresetRateIsNull : IsNullHelper 
	{
		public PresetRateIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}

		#region Properties
		public bool ApplicableFromDate
		{
			get{ return  m_Attributes["ApplicableFromDate"].Value == null; }
		}
		public bool CreatedDate
		{
			get{ return  m_Attributes["CreatedDate"].Value == null; }
		}
		public bool Description
		{
			get{ return  m_Attributes["Description"].Value == null; }
		}
		public bool ManufCode
		{
			get{ return  m_Attributes["ManufCode"].Value == null; }
		}
		#endregion
	}
	#endregion

	#region PriceListControlIsNull
	/// <summary>
	/// The property names describe the keys, not the values. IsValid reports whether the "IsValid"
	/// entry is null, not whether anything is valid.
	/// </summary>
	[Serializable]
	public class PriceListControlIsNull : IsNullHelper 
	{
		public PriceListControlIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}

		#region Properties
		public bool IsValid
		{
			// A stored false and a stored true both return false here, and only a null Value
			// returns true. To read the flag itself, the caller needs the entry's Value, not this
			// property.
			get{ return  m_Attributes["IsValid"].Value == null; }
		}
		public bool Reference
		{
			get{ return  m_Attributes["Reference"].Value == null; }
		}
		#endregion
	}
	#endregion

	#region ProcOriginIsNull
	/// <summary>
	/// Checks a single key, "Description". ProcStatusIsNull and ProcTargetIsNull below use the same
	/// key on their own tables, so the shared name causes no clash between instances.
	/// </summary>
	[Serializable]
	public class ProcOriginIsNull : IsNullHelper 
	{
		public ProcOriginIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}

		#region Properties
		public bool Description
		{
			get{ return  m_Attributes["Description"].Value == null; }
		}
		#endregion
	}
	#endregion

	#region ProcStatusIsNull
	/// <summary>
	/// Same shape as ProcOriginIsNull: one "Description" check over the table passed in. The answer
	/// depends only on this instance's table.
	/// </summary>
	[Serializable]
	public class ProcStatusIsNull : IsNullHelper 
	{
		public ProcStatusIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}

		#region Properties
		public bool Description
		{
			get{ return  m_Attributes["Description"].Value == null; }
		}
		#endregion
	}
	#endregion

	#region ProcTargetIsNull
	/// <summary>
	/// A third single-key wrapper over "Description". Any attribute added to it needs its own
	/// property and matching literal, as in the classes above.
	/// </summary>
	[Serializable]
	public class ProcTargetIsNull : IsNullHelper 
	{
		public ProcTargetIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}

		#region Properties
		public bool Description
		{
			get{ return  m_Attributes["Description"].Value == null; }
		}
		#endregion
	}
	#endregion

	#region QAssessmentControlIsNull
	/// <summary>
	/// Checks the control-record keys. As with the other flags, "Active" and "Updated" report
	/// whether a value exists, not what it is.
	/// </summary>
	[Serializable]
	public class QAssessmentControlIsNull : IsNullHelper 
	{
		public QAssessmentControlIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}

		#region Properties
		public bool Active
		{
			// True only when "Active" has no value at all. Both true and false stored in the entry
			// make this return false.
			get{ return  m_Attributes["Active"].Value == null; }
		}
		public bool Company_FK
		{
			get{ return  m_Attributes["Company_FK"].Value == null; }
		}
		public bool CompanyType
		{
			get{ return  m_Attributes["CompanyType"].Value == null; }
		}
		public bool InactiveMonths
		{
			// An "InactiveMonths" of 0 is present, so this returns false. Only a null Value gives
			// true.
			get{ return  m_Attributes["InactiveMonths"].Value == null; }
		}
		public bool LastCreatedDate
		{
			get{ return  m_Attributes["LastCreatedDate"].Value == null; }
		}
		public bool LastUpdatedDate
		{
			get{ return  m_Attributes["LastUpdatedDate"].Value == null; }
		}
		public bool MaxQuantity
		{
			// "MaxQuantity" and "QuantityUsed" are tested independently. A caller comparing the
			// two should check both for null before reading their values.
			get{ return  m_Attributes["MaxQuantity"].Value == null; }
		}
		public bool QuantityUsed
		{
			get{ return  m_Attributes["QuantityUsed"].Value == null; }
		}
		public bool Updated
		{
			get{ return  m_Attributes["Updated"].Value == null; }
		}
		#endregion
	}
	#endregion

	#region RateIsNull
	/// <summary>
	/// Checks the rate keys, one property each. The set runs "LabourRate" then "LabourRate2" to
	/// "LabourRate6", with no "LabourRate1" key, whereas RateDetailsIsNull reads "LabourRate1" to
	/// "LabourRate5". Code moving between the two classes must use the property that exists on
	/// each.
	/// </summary>
	[Serializable]
	public class RateIsNull : IsNullHelper 
	{
		public RateIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}

		#region Properties
		public bool AgreedSplDiscount
		{
			get{ return  m_Attributes["AgreedSplDiscount"].Value == null; }
		}
		public bool CorrosionProtection
		{
			get{ return  m_Attributes["CorrosionProtection"].Value == null; }
		}
		public bool FixedPricePaintAndMaterials
		{
			get{ return  m_Attributes["FixedPricePaintAndMaterials"].Value == null; }
		}
		public bool FixedSundryParts
		{
			get{ return  m_Attributes["FixedSundryParts"].Value == null; }
		}
		/// <summary>
		/// Reads the unnumbered "LabourRate" key. It is a different entry from "LabourRate2" and
		/// the later numbered keys.
		/// </summary>
		public bool LabourRate
		{
			get{ return  m_Attributes["LabourRate"].Value == null; }
		}
		public bool LabourRate2
		{
			get{ return  m_Attributes["LabourRate2"].Value == null; }
		}
		public bool LabourRate3
		{
			get{ return  m_Attributes["LabourRate3"].Value == null; }
		}
		public bool LabourRate4
		{
			get{ return  m_Attributes["LabourRate4"].Value == null; }
		}
		public bool LabourRate5
		{
			get{ return  m_Attributes["LabourRate5"].Value == null; }
		}
		public bool LabourRate6
		{
			get{ return  m_Attributes["LabourRate6"].Value == null; }
		}
		public bool LabourVATRate
		{
			get{ return  m_Attributes["LabourVATRate"].Value == null; }
		}
		public bool MaterialVATRate
		{
			get{ return  m_Attributes["MaterialVATRate"].Value == null; }
		}
		public bool OverallDiscountPcnt
		{
			get{ return  m_Attributes["OverallDiscountPcnt"].Value == null; }
		}
		public bool PaintDiscount
		{
			get{ return  m_Attributes["PaintDiscount"].Value == null; }
		}
		public bool PaintIndex
		{
			get{ return  m_Attributes["PaintIndex"].Value == null; }
		}
		public bool PaintMatSplitPcnt
		{
			get{ return  m_Attributes["PaintMatSplitPcnt"].Value == null; }
		}
		public bool PaintMatVATRate
		{
			get{ return  m_Attributes["PaintMatVATRate"].Value == null; }
		}
		public bool PaintRate
		{
			get{ return  m_Attributes["PaintRate"].Value == null; }
		}
		public bool PaintRate2
		{
			get{ return  m_Attributes["PaintRate2"].Value == null; }
		}
		public bool PanMechLabourDiscnt
		{
			get{ return  m_Attributes["PanMechLabourDiscnt"].Value == null; }
		}
		public bool PartialPaintDiscount
		{
			get{ return  m_Attributes["PartialPaintDiscount"].Value == null; }
		}
		public bool PartialPaintDiscountGT50
		{
			// The key spelling, including "GT50", must match the table exactly. A stored
			// percentage of 0 returns false.
			get{ return  m_Attributes["PartialPaintDiscountGT50"].Value == null; }
		}
		public bool PartsDiscountPcnt
		{
			get{ return  m_Attributes["PartsDiscountPcnt"].Value == null; }
		}
		public bool PearlescentUpliftPcnt
		{
			get{ return  m_Attributes["PearlescentUpliftPcnt"].Value == null; }
		}
		public bool SundryPartsPcnt
		{
			get{ return  m_Attributes["SundryPartsPcnt"].Value == null; }
		}
		public bool TaxRate1
		{
			get{ return  m_Attributes["TaxRate1"].Value == null; }
		}
		public bool TaxRate2
		{
			get{ return  m_Attributes["TaxRate2"].Value == null; }
		}
		#endregion
	}
	#endregion

	#region RateAssociationIsNull
	/// <summary>
	/// Declares no properties of its own, so an instance offers only what IsNullHelper provides
	/// over the table. Its constructor still forwards the table to the base.
	/// </summary>
	[Serializable]
	public class RateAssociationIsNull : IsNullHelper 
	{
		public RateAssociationIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}
	}
	#endregion

	#region RateBlockCodesIsNull
	/// <summary>
	/// One check over the "BlockCodeValue" key. It returns true only when that entry's Value is
	/// null.
	/// </summary>
	[Serializable]
	public class RateBlockCodesIsNull : IsNullHelper 
	{
		public RateBlockCodesIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}

		#region Properties
		public bool BlockCodeValue
		{
			get{ return  m_Attributes["BlockCodeValue"].Value == null; }
		}
		#endregion
	}
	#endregion

	#region RateDefinitionIsNull
	/// <summary>
	/// Checks the keys of a rate definition. "IsActive" and "RepairerType" report whether a value
	/// is present, not what it is.
	/// </summary>
	[Serializable]
	public class RateDefinitionIsNull : IsNullHelper 
	{
		public RateDefinitionIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}

		#region Properties
		public bool ApplicableFromDate
		{
			get{ return  m_Attributes["ApplicableFromDate"].Value == null; }
		}
		public bool CreatedDate
		{
			get{ return  m_Attributes["CreatedDate"].Value == null; }
		}
		/// <summary>
		/// A stored false for "IsActive" returns false, because the entry holds a value. Only a
		/// null Value gives true.
		/// </summary>
		public bool IsActive
		{
			get{ return  m_Attributes["IsActive"].Value == null; }
		}
		public bool Name
		{
			get{ return  m_Attributes["Name"].Value == null; }
		}
		public bool Notes
		{
			get{ return  m_Attributes["Notes"].Value == null; }
		}
		public bool RateAssocType
		{
			get{ return  m_Attributes["RateAssocType"].Value == null; }
		}
		public bool RepairerType
		{
			get{ return  m_Attributes["RepairerType"].Value == null; }
		}
		#endregion
	}
	#endregion

	#region RateDetailsIsNull
	/// <summary>
	/// Here "LabourRate", "LabourRate1" to "LabourRate5", "PaintRate" and "PaintRate1" are each
	/// separate keys. Keys such as "FixedSoundryParts" and "SoundryPartsPcnt" must be used exactly
	/// as spelled here, since they differ from the keys RateIsNull reads.
	/// </summary>
	[Serializable]
	public class RateDetailsIsNull : IsNullHelper 
	{
		public RateDetailsIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}

		#region Properties
		public bool CorrosionProtection
		{
			get{ return  m_Attributes["CorrosionProtection"].Value == null; }
		}
		public bool FixedPricePaintAndMaterials
		{
			get{ return  m_Attributes["FixedPricePaintAndMaterials"].Value == null; }
		}
		public bool FixedSoundryParts
		{
			get{ return  m_Attributes["FixedSoundryParts"].Value == null; }
		}
		public bool LabourRate
		{
			get{ return  m_Attributes["LabourRate"].Value == null; }
		}
		public bool LabourRate1
		{
			get{ return  m_Attributes["LabourRate1"].Value == null; }
		}
		public bool LabourRate2
		{
			get{ return  m_Attributes["LabourRate2"].Value == null; }
		}
		public bool LabourRate3
		{
			get{ return  m_Attributes["LabourRate3"].Value == null; }
		}
		public bool LabourRate4
		{
			get{ return  m_Attributes["LabourRate4"].Value == null; }
		}
		public bool LabourRate5
		{
			get{ return  m_Attributes["LabourRate5"].Value == null; }
		}
		public bool LabourVATRate
		{
			get{ return  m_Attributes["LabourVATRate"].Value == null; }
		}
		public bool MaterialVATRate
		{
			get{ return  m_Attributes["MaterialVATRate"].Value == null; }
		}
		public bool Model
		{
			get{ return  m_Attributes["Model"].Value == null; }
		}
		public bool OverallDiscountPcnt
		{
			get{ return  m_Attributes["OverallDiscountPcnt"].Value == null; }
		}
		public bool PaintDiscount
		{
			get{ return  m_Attributes["PaintDiscount"].Value == null; }
		}
		public bool PaintIndex
		{
			get{ return  m_Attributes["PaintIndex"].Value == null; }
		}
		public bool PaintMatSplitPcnt
		{
			get{ return  m_Attributes["PaintMatSplitPcnt"].Value == null; }
		}
		public bool PaintMatVATRate
		{
			get{ return  m_Attributes["PaintMatVATRate"].Value == null; }
		}
		public bool PaintRate
		{
			get{ return  m_Attributes["PaintRate"].Value == null; }
		}
		public bool PaintRate1
		{
			get{ return  m_Attributes["PaintRate1"].Value == null; }
		}
		public bool PanMechLabourDiscount
		{
			get{ return  m_Attributes["PanMechLabourDiscount"].Value == null; }
		}
		public bool PartsDiscountPcnt
		{
			get{ return  m_Attributes["PartsDiscountPcnt"].Value == null; }
		}
		public bool PearlescentUpliftPcnt
		{
			get{ return  m_Attributes["PearlescentUpliftPcnt"].Value == null; }
		}
		public bool RateCategory
		{
			get{ return  m_Attributes["RateCategory"].Value == null; }
		}
		public bool SoundryPartsPcnt
		{
			get{ return  m_Attributes["SoundryPartsPcnt"].Value == null; }
		}
		public bool TaxRate1
		{
			get{ return  m_Attributes["TaxRate1"].Value == null; }
		}
		public bool TaxRate2
		{
			get{ return  m_Attributes["TaxRate2"].Value == null; }
		}
		/// <summary>
		/// "YearBegin" and "YearEnd" are tested separately. A range with only one end set shows
		/// true on one property and false on the other.
		/// </summary>
		public bool YearBegin
		{
			get{ return  m_Attributes["YearBegin"].Value == null; }
		}
		public bool YearEnd
		{
			get{ return  m_Attributes["YearEnd"].Value == null; }
		}
		#endregion
	}
	#endregion

	#region RateGroupIsNull
	/// <summary>
	/// Three checks over a group's table: "CreatedDate", "Description" and "GroupName".
	/// </summary>
	[Serializable]
	public class RateGroupIsNull : IsNullHelper 
	{
		public RateGroupIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}

		#region Properties
		public bool CreatedDate
		{
			get{ return  m_Attributes["CreatedDate"].Value == null; }
		}
		public bool Description
		{
			get{ return  m_Attributes["Description"].Value == null; }
		}
		public bool GroupName
		{
			get{ return  m_Attributes["GroupName"].Value == null; }
		}
		#endregion
	}
	#endregion

	#region RateGroupAFRateIsNull
	/// <summary>
	/// Like RateAssociationIsNull, this class adds no checks beyond the base and only forwards the
	/// table.
	/// </summary>
	[Serializable]
	public class RateGroupAFRateIsNull : IsNullHelper 
	{
		public RateGroupAFRateIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}
	}
	#endregion

	#region RateGroupRepairerIsNull
	/// <summary>
	/// Adds no properties of its own. Instances rely on IsNullHelper alone for any checks.
	/// </summary>
	[Serializable]
	public class RateGroupRepairerIsNull : IsNullHelper 
	{
		public RateGroupRepairerIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}
	}
	#endregion

	#region RateRelationshipIsNull
	/// <summary>
	/// One check over "IsActive". As elsewhere, a stored false counts as present.
	/// </summary>
	[Serializable]
	public class RateRelationshipIsNull : IsNullHelper 
	{
		public RateRelationshipIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}

		#region Properties
		public bool IsActive
		{
			get{ return  m_Attributes["IsActive"].Value == null; }
		}
		#endregion
	}
	#endregion

	#region RatesIsNull
	/// <summary>
	/// Checks the "Rates" keys. These names, such as "PanelLabour" and "VATPercentParts", are
	/// separate from the keys RateIsNull and RateDetailsIsNull read.
	/// </summary>
	[Serializable]
	public class RatesIsNull : IsNullHelper 
	{
		public RatesIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}

		#region Properties
		public bool CorProtAdditional
		{
			get{ return  m_Attributes["CorProtAdditional"].Value == null; }
		}
		public bool FixedSundryParts
		{
			get{ return  m_Attributes["FixedSundryParts"].Value == null; }
		}
		public bool LabourDiscount
		{
			get{ return  m_Attributes["LabourDiscount"].Value == null; }
		}
		public bool METLabour
		{
			get{ return  m_Attributes["METLabour"].Value == null; }
		}
		public bool OpinionCorProt
		{
			get{ return  m_Attributes["OpinionCorProt"].Value == null; }
		}
		public bool OpinionPntMat
		{
			get{ return  m_Attributes["OpinionPntMat"].Value == null; }
		}
		public bool OverallDiscount
		{
			get{ return  m_Attributes["OverallDiscount"].Value == null; }
		}
		public bool PaintLabour
		{
			get{ return  m_Attributes["PaintLabour"].Value == null; }
		}
		public bool PaintManufacturer
		{
			get{ return  m_Attributes["PaintManufacturer"].Value == null; }
		}
		public bool PanelLabour
		{
			get{ return  m_Attributes["PanelLabour"].Value == null; }
		}
		public bool PartsDiscount
		{
			get{ return  m_Attributes["PartsDiscount"].Value == null; }
		}
		public bool PntMatAdditional
		{
			get{ return  m_Attributes["PntMatAdditional"].Value == null; }
		}
		public bool PntMatDiscount
		{
			get{ return  m_Attributes["PntMatDiscount"].Value == null; }
		}
		public bool SundriesPercent
		{
			get{ return  m_Attributes["SundriesPercent"].Value == null; }
		}
		public bool VATPercentLabour
		{
			get{ return  m_Attributes["VATPercentLabour"].Value == null; }
		}
		public bool VATPercentParts
		{
			get{ return  m_Attributes["VATPercentParts"].Value == null; }
		}
		#endregion
	}
	#endregion

	#region RecoveryIsNull
	/// <summary>
	/// Checks the recovery keys. Each property reads its own entry, so the date checks are not tied
	/// to the "RecoveryNeeded" check.
	/// </summary>
	[Serializable]
	public class RecoveryIsNull : IsNullHelper 
	{
		public RecoveryIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}

		#region Properties
		public bool Comments
		{
			get{ return  m_Attributes["Comments"].Value == null; }
		}
		public bool CompanyName
		{
			get{ return  m_Attributes["CompanyName"].Value == null; }
		}
		public bool CrashSiteRecoveryDate
		{
			get{ return  m_Attributes["CrashSiteRecoveryDate"].Value == null; }
		}
		public bool RecoveryDate
		{
			get{ return  m_Attributes["RecoveryDate"].Value == null; }
		}
		public bool RecoveryFromCrashSite
		{
			get{ return  m_Attributes["RecoveryFromCrashSite"].Value == null; }
		}
		/// <summary>
		/// A stored false for "RecoveryNeeded" gives false, since only a missing value gives true.
		/// Whether recovery is actually needed must be read from the Value itself.
		/// </summary>
		public bool RecoveryNeeded
		{
			get{ return  m_Attributes["RecoveryNeeded"].Value == null; }
		}
		#endregion
	}
	#endregion
	
	#region RecyItemEventsIsNull
	/// <summary>
	/// Checks "RequestedBy" and "RequestedDate". RecyItemTranIsNull below uses the same two keys
	/// but reads whatever table its own instance wraps.
	/// </summary>
	[Serializable]
	public class RecyItemEventsIsNull : IsNullHelper 
	{
		public RecyItemEventsIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}

		#region Properties
		public bool RequestedBy
		{
			get{ return  m_Attributes["RequestedBy"].Value == null; }
		}
		public bool RequestedDate
		{
			get{ return  m_Attributes["RequestedDate"].Value == null; }
		}
		#endregion
	}
	#endregion

	#region RecyItemTranIsNull
	/// <summary>
	/// Same two checks as RecyItemEventsIsNull, applied to the table passed to this constructor.
	/// The two classes share no state.
	/// </summary>
	[Serializable]
	public class RecyItemTranIsNull : IsNullHelper 
	{
		public RecyItemTranIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes){}

		#region Properties
		public bool RequestedBy
		{
			get{ return  m_Attributes["RequestedBy"].Value == null; }
		}
		public bool RequestedDate
		{
			get{ return  m_Attributes["RequestedDate"].Value == null; }
		}
		#endregion
	}
	#endregion
}
