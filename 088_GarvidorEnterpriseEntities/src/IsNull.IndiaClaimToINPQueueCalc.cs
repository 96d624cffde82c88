#pragma warning disable 612,618
using System;

#region Garvidor.Enterprise.Entities.IndiaClaimIsNull

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Null flags for a claim record's accident, theft, driver, vehicle, document, legal, survey
	/// and settlement fields; at sixty properties it is the largest class here.
	/// </summary>
	[Serializable]public class IndiaClaimIsNull: IsNullHelper

	{
		#region Constructor
		/// <summary>
		/// The table given here is the only state the instance has. The constructor does not check
		/// which keys the table holds, so it must carry an entry under each of the sixty key
		/// strings read below before those properties are used.
		/// </summary>
		public IndiaClaimIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes)
		{ }
		#endregion // Constructor

		#region Properties

		/// <summary>
		/// Key and property name are the same string. Renaming the property alone leaves the lookup
		/// unchanged, while editing the quoted key changes which entry is read.
		/// </summary>
		public bool AccidentPlace
		{
			// The entry's Value is read with no check on the entry itself. Trace: if the table's
			// AccidentPlace entry has a null Value, this gives true; once any object, even an
			// empty string, is stored there, the next read gives false.
			get { return m_Attributes["AccidentPlace"].Value == null; }
		}


		/// <summary>
		/// For date fields, as for the rest, only null counts as missing. A minimum or default date
		/// stored in Value is still a value and yields false.
		/// </summary>
		public bool AllotmentOfSurveyorDate
		{
			get { return m_Attributes["AllotmentOfSurveyorDate"].Value == null; }
		}


		public bool ApproxLiabilityGivenDate
		{
			get { return m_Attributes["ApproxLiabilityGivenDate"].Value == null; }
		}


		public bool ApproxLiabilityGivenTo
		{
			get { return m_Attributes["ApproxLiabilityGivenTo"].Value == null; }
		}


		/// <summary>
		/// For a yes/no field such as this one, true means nothing is recorded, not that the answer
		/// is no. A stored false is still a value and gives false here.
		/// </summary>
		public bool ClaimFormReceived
		{
			get { return m_Attributes["ClaimFormReceived"].Value == null; }
		}


		public bool ClaimFormVerified
		{
			get { return m_Attributes["ClaimFormVerified"].Value == null; }
		}


		public bool DamageTally
		{
			get { return m_Attributes["DamageTally"].Value == null; }
		}


		public bool DateOfTheft
		{
			get { return m_Attributes["DateOfTheft"].Value == null; }
		}


		public bool DealerOutletCode
		{
			get { return m_Attributes["DealerOutletCode"].Value == null; }
		}


		public bool DriverBadgeNumber
		{
			get { return m_Attributes["DriverBadgeNumber"].Value == null; }
		}


		public bool DriverCharged
		{
			get { return m_Attributes["DriverCharged"].Value == null; }
		}


		public bool DriverChargeDetails
		{
			get { return m_Attributes["DriverChargeDetails"].Value == null; }
		}


		public bool DriverEmployed
		{
			get { return m_Attributes["DriverEmployed"].Value == null; }
		}


		/// <summary>
		/// A units field is flagged on its own, apart from the quantity it goes with
		/// (DriverEmployed here), so a caller needing both present must test both properties.
		/// </summary>
		public bool DriverEmployedUnits
		{
			get { return m_Attributes["DriverEmployedUnits"].Value == null; }
		}


		public bool DriverIntoxicated
		{
			get { return m_Attributes["DriverIntoxicated"].Value == null; }
		}


		public bool DrivingLicenceReceived
		{
			get { return m_Attributes["DrivingLicenceReceived"].Value == null; }
		}


		public bool DrivingLicenceVerified
		{
			get { return m_Attributes["DrivingLicenceVerified"].Value == null; }
		}


		public bool Endorsements
		{
			get { return m_Attributes["Endorsements"].Value == null; }
		}


		public bool ExcessImposed
		{
			get { return m_Attributes["ExcessImposed"].Value == null; }
		}


		public bool ExcessVoluntary
		{
			get { return m_Attributes["ExcessVoluntary"].Value == null; }
		}


		public bool FeedbackGivenDate
		{
			get { return m_Attributes["FeedbackGivenDate"].Value == null; }
		}


		public bool FeedbackGivenTo
		{
			get { return m_Attributes["FeedbackGivenTo"].Value == null; }
		}


		public bool GoodsCarried
		{
			get { return m_Attributes["GoodsCarried"].Value == null; }
		}


		public bool GoodsCarriedUnit
		{
			get { return m_Attributes["GoodsCarriedUnit"].Value == null; }
		}


		/// <summary>
		/// GoodsCarried, GoodsCarriedUnit and GoodsCarriedWeight are three separate keys. Any mix
		/// of true and false among them is possible.
		/// </summary>
		public bool GoodsCarriedWeight
		{
			get { return m_Attributes["GoodsCarriedWeight"].Value == null; }
		}


		public bool Hypothecation
		{
			get { return m_Attributes["Hypothecation"].Value == null; }
		}


		public bool IncidentReportedToPolice
		{
			get { return m_Attributes["IncidentReportedToPolice"].Value == null; }
		}


		public bool IntimationReceivedDate
		{
			get { return m_Attributes["IntimationReceivedDate"].Value == null; }
		}


		public bool IntimationReceivedFrom
		{
			get { return m_Attributes["IntimationReceivedFrom"].Value == null; }
		}


		public bool LegalCaseRegistered
		{
			get { return m_Attributes["LegalCaseRegistered"].Value == null; }
		}


		public bool LegalCaseStatus
		{
			get { return m_Attributes["LegalCaseStatus"].Value == null; }
		}


		public bool LoadCarryingCapacity
		{
			get { return m_Attributes["LoadCarryingCapacity"].Value == null; }
		}


		public bool LoadCarryingUnits
		{
			get { return m_Attributes["LoadCarryingUnits"].Value == null; }
		}


		public bool LoadChallanVerified
		{
			get { return m_Attributes["LoadChallanVerified"].Value == null; }
		}


		public bool NameOfCourt
		{
			get { return m_Attributes["NameOfCourt"].Value == null; }
		}


		public bool OccupantsInjuryDeath
		{
			get { return m_Attributes["OccupantsInjuryDeath"].Value == null; }
		}


		public bool PassengerNumbers
		{
			get { return m_Attributes["PassengerNumbers"].Value == null; }
		}


		public bool PassengerNumbersPermitted
		{
			get { return m_Attributes["PassengerNumbersPermitted"].Value == null; }
		}


		public bool PermitType
		{
			get { return m_Attributes["PermitType"].Value == null; }
		}


		public bool PlaceOfTheft
		{
			get { return m_Attributes["PlaceOfTheft"].Value == null; }
		}


		public bool PoliceStationName
		{
			get { return m_Attributes["PoliceStationName"].Value == null; }
		}


		public bool PreviousAccident
		{
			get { return m_Attributes["PreviousAccident"].Value == null; }
		}


		public bool RegCertReceived
		{
			get { return m_Attributes["RegCertReceived"].Value == null; }
		}


		public bool RegCertVerified
		{
			get { return m_Attributes["RegCertVerified"].Value == null; }
		}


		public bool RegisteredLadenWeight
		{
			get { return m_Attributes["RegisteredLadenWeight"].Value == null; }
		}


		public bool RegistrationType
		{
			get { return m_Attributes["RegistrationType"].Value == null; }
		}


		/// <summary>
		/// The key is the abbreviated RegLadenWgtUnits, not a units form of RegisteredLadenWeight.
		/// A table must hold it under exactly this spelling.
		/// </summary>
		public bool RegLadenWgtUnits
		{
			get { return m_Attributes["RegLadenWgtUnits"].Value == null; }
		}


		public bool ReinspectionDate
		{
			get { return m_Attributes["ReinspectionDate"].Value == null; }
		}


		public bool RoadTaxValidToDate
		{
			get { return m_Attributes["RoadTaxValidToDate"].Value == null; }
		}


		public bool SettlementMode
		{
			get { return m_Attributes["SettlementMode"].Value == null; }
		}


		public bool SpotSurveyReceivedDate
		{
			get { return m_Attributes["SpotSurveyReceivedDate"].Value == null; }
		}


		public bool SubmitSalvage
		{
			get { return m_Attributes["SubmitSalvage"].Value == null; }
		}


		/// <summary>
		/// No property combines others. A non-null TheftCase says nothing about DateOfTheft or
		/// PlaceOfTheft, which are looked up separately.
		/// </summary>
		public bool TheftCase
		{
			get { return m_Attributes["TheftCase"].Value == null; }
		}


		public bool ThirdPartyInjuryDeath
		{
			get { return m_Attributes["ThirdPartyInjuryDeath"].Value == null; }
		}


		public bool ThirdPartyPropertyDamage
		{
			get { return m_Attributes["ThirdPartyPropertyDamage"].Value == null; }
		}


		public bool VehicleFitnessToDate
		{
			get { return m_Attributes["VehicleFitnessToDate"].Value == null; }
		}


		public bool VehiclePurpose
		{
			get { return m_Attributes["VehiclePurpose"].Value == null; }
		}


		public bool VehicleSpeed
		{
			get { return m_Attributes["VehicleSpeed"].Value == null; }
		}


		public bool WasSidecarAttached
		{
			get { return m_Attributes["WasSidecarAttached"].Value == null; }
		}


		public bool WasTrailerAttached
		{
			get { return m_Attributes["WasTrailerAttached"].Value == null; }
		}


		#endregion // Properties
	} // class IndiaClaimIsNull
} // namespace Garvidor.Enterprise.Entities

#endregion // IndiaClaimIsNull
#region Garvidor.Enterprise.Entities.InjuredIsNull

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Null flags for ten fields of an injured person: names, birth date, address, contact type,
	/// description, legal certificate and three telephone numbers.
	/// </summary>
	[Serializable]public class InjuredIsNull: IsNullHelper

	{
		#region Constructor
		public InjuredIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes)
		{ }
		#endregion // Constructor

		#region Properties

		public bool Address
		{
			get { return m_Attributes["Address"].Value == null; }
		}


		public bool BirthDate
		{
			get { return m_Attributes["BirthDate"].Value == null; }
		}


		public bool ContactType
		{
			get { return m_Attributes["ContactType"].Value == null; }
		}


		/// <summary>
		/// The key Description is also read by INP_ITEMIsNull, INP_ITEMBKPIsNull,
		/// INP_VEHICLEIsNull, InpartPartIsNull and InpItemTypeIsNull. Each instance reads only the
		/// table it was built with, so the same key answers separately for each record.
		/// </summary>
		public bool Description
		{
			get { return m_Attributes["Description"].Value == null; }
		}


		public bool FirstName
		{
			get { return m_Attributes["FirstName"].Value == null; }
		}


		public bool LastName
		{
			get { return m_Attributes["LastName"].Value == null; }
		}


		public bool LegalCertificate
		{
			get { return m_Attributes["LegalCertificate"].Value == null; }
		}


		public bool TelBusiness
		{
			get { return m_Attributes["TelBusiness"].Value == null; }
		}


		/// <summary>
		/// The three telephone keys are independent. A record holding only TelMobile gives false
		/// for TelMobile and true for both TelHome and TelBusiness.
		/// </summary>
		public bool TelHome
		{
			get { return m_Attributes["TelHome"].Value == null; }
		}


		public bool TelMobile
		{
			get { return m_Attributes["TelMobile"].Value == null; }
		}


		#endregion // Properties
	} // class InjuredIsNull
} // namespace Garvidor.Enterprise.Entities

#endregion // InjuredIsNull
#region Garvidor.Enterprise.Entities.INP_BODYSHOPIsNull

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Null flags for ten fields of a body shop: name, codes, RFC, email, city, state, zip code,
	/// neighbourhood and a received field.
	/// </summary>
	[Serializable]public class INP_BODYSHOPIsNull: IsNullHelper

	{
		#region Constructor
		public INP_BODYSHOPIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes)
		{ }
		#endregion // Constructor

		#region Properties

		public bool City
		{
			get { return m_Attributes["City"].Value == null; }
		}


		public bool Email
		{
			get { return m_Attributes["Email"].Value == null; }
		}


		/// <summary>
		/// The casing of the code keys differs between classes. This class reads Imgi_Code,
		/// INP_SUPPLIERIsNull reads IMGI_Code and INP_SINISTERIsNull reads Insurance_IMGI_Code,
		/// each by its exact string.
		/// </summary>
		public bool Imgi_Code
		{
			get { return m_Attributes["Imgi_Code"].Value == null; }
		}


		public bool Imgi_Name
		{
			get { return m_Attributes["Imgi_Name"].Value == null; }
		}


		public bool Name
		{
			get { return m_Attributes["Name"].Value == null; }
		}


		/// <summary>
		/// The key is Neighborhoof, exactly as the property is named. INP_SUPPLIERIsNull reads
		/// Neighborhood instead, so tables for the two classes are keyed differently.
		/// </summary>
		public bool Neighborhoof
		{
			get { return m_Attributes["Neighborhoof"].Value == null; }
		}


		public bool Received
		{
			get { return m_Attributes["Received"].Value == null; }
		}


		public bool RFC
		{
			get { return m_Attributes["RFC"].Value == null; }
		}


		public bool State
		{
			get { return m_Attributes["State"].Value == null; }
		}


		public bool Zipcode
		{
			get { return m_Attributes["Zipcode"].Value == null; }
		}


		#endregion // Properties
	} // class INP_BODYSHOPIsNull
} // namespace Garvidor.Enterprise.Entities

#endregion // INP_BODYSHOPIsNull
#region Garvidor.Enterprise.Entities.INP_INVOICEIsNull

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Null flags for four invoice fields: IdNumber, InvoiceDate, InvoiceNumber and Received.
	/// </summary>
	[Serializable]public class INP_INVOICEIsNull: IsNullHelper

	{
		#region Constructor
		public INP_INVOICEIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes)
		{ }
		#endregion // Constructor

		#region Properties

		public bool IdNumber
		{
			get { return m_Attributes["IdNumber"].Value == null; }
		}


		public bool InvoiceDate
		{
			get { return m_Attributes["InvoiceDate"].Value == null; }
		}


		public bool InvoiceNumber
		{
			get { return m_Attributes["InvoiceNumber"].Value == null; }
		}


		/// <summary>
		/// Trace: a freshly filled table with Received's Value null gives true. If a date is later
		/// stored in that entry, the next read gives false, since the answer is computed on every
		/// get.
		/// </summary>
		public bool Received
		{
			get { return m_Attributes["Received"].Value == null; }
		}


		#endregion // Properties
	} // class INP_INVOICEIsNull
} // namespace Garvidor.Enterprise.Entities

#endregion // INP_INVOICEIsNull
#region Garvidor.Enterprise.Entities.INP_ITEMIsNull

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Null flags for thirty-one fields of an item line: part numbers and serials, price, quantity,
	/// status and type codes, and the names and dates of the cancel, delivery, receipt, order,
	/// processing, invoice and sending steps.
	/// </summary>
	[Serializable]public class INP_ITEMIsNull: IsNullHelper

	{
		#region Constructor
		public INP_ITEMIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes)
		{ }
		#endregion // Constructor

		#region Properties

		/// <summary>
		/// CancelledBy and CancelledOrReturnDate are separate entries. One can be filled while the
		/// other is still null.
		/// </summary>
		public bool CancelledBy
		{
			get { return m_Attributes["CancelledBy"].Value == null; }
		}


		public bool CancelledOrReturnDate
		{
			get { return m_Attributes["CancelledOrReturnDate"].Value == null; }
		}


		public bool DeadlineDate
		{
			get { return m_Attributes["DeadlineDate"].Value == null; }
		}


		/// <summary>
		/// Keys with underscores such as Delivery_Date and Received_Date are different strings from
		/// DeliveryDate and ReceiveDate read by InpartPartIsNull, so the two classes look up
		/// different entries.
		/// </summary>
		public bool Delivery_Date
		{
			get { return m_Attributes["Delivery_Date"].Value == null; }
		}


		public bool Delivery_Name
		{
			get { return m_Attributes["Delivery_Name"].Value == null; }
		}


		public bool Description
		{
			get { return m_Attributes["Description"].Value == null; }
		}


		public bool EstimatedDateArrive
		{
			get { return m_Attributes["EstimatedDateArrive"].Value == null; }
		}


		public bool GeneratedOdrDate
		{
			get { return m_Attributes["GeneratedOdrDate"].Value == null; }
		}


		public bool IdNumber
		{
			get { return m_Attributes["IdNumber"].Value == null; }
		}


		public bool IdStatus
		{
			get { return m_Attributes["IdStatus"].Value == null; }
		}


		public bool IdStatusCompany
		{
			get { return m_Attributes["IdStatusCompany"].Value == null; }
		}


		public bool InvoiceDate
		{
			get { return m_Attributes["InvoiceDate"].Value == null; }
		}


		public bool InvoiceNumber
		{
			get { return m_Attributes["InvoiceNumber"].Value == null; }
		}


		public bool LastUpdated
		{
			get { return m_Attributes["LastUpdated"].Value == null; }
		}


		public bool New
		{
			get { return m_Attributes["New"].Value == null; }
		}


		public bool PartNumber
		{
			get { return m_Attributes["PartNumber"].Value == null; }
		}


		public bool PartserialNumber
		{
			get { return m_Attributes["PartserialNumber"].Value == null; }
		}


		/// <summary>
		/// Price is checked only for null, so a stored price of zero reports false. Quantity is
		/// tested separately by its own property.
		/// </summary>
		public bool Price
		{
			get { return m_Attributes["Price"].Value == null; }
		}


		/// <summary>
		/// The key is spelled ProccessingDate, matching the property, and must appear in the table
		/// in that form.
		/// </summary>
		public bool ProccessingDate
		{
			get { return m_Attributes["ProccessingDate"].Value == null; }
		}


		public bool PurchaseDate
		{
			get { return m_Attributes["PurchaseDate"].Value == null; }
		}


		public bool Quantity
		{
			get { return m_Attributes["Quantity"].Value == null; }
		}


		public bool Received_Date
		{
			get { return m_Attributes["Received_Date"].Value == null; }
		}


		public bool Received_Name
		{
			get { return m_Attributes["Received_Name"].Value == null; }
		}


		public bool SentDate
		{
			get { return m_Attributes["SentDate"].Value == null; }
		}


		public bool SGN
		{
			get { return m_Attributes["SGN"].Value == null; }
		}


		public bool Status
		{
			get { return m_Attributes["Status"].Value == null; }
		}


		public bool StatusTypeDesc
		{
			get { return m_Attributes["StatusTypeDesc"].Value == null; }
		}


		/// <summary>
		/// The key is SustitutePartNumber as written. It is flagged separately from PartNumber and
		/// PartserialNumber.
		/// </summary>
		public bool SustitutePartNumber
		{
			get { return m_Attributes["SustitutePartNumber"].Value == null; }
		}


		public bool TOT_CODE
		{
			get { return m_Attributes["TOT_CODE"].Value == null; }
		}


		public bool TradeName
		{
			get { return m_Attributes["TradeName"].Value == null; }
		}


		public bool Type
		{
			get { return m_Attributes["Type"].Value == null; }
		}


		#endregion // Properties
	} // class INP_ITEMIsNull
} // namespace Garvidor.Enterprise.Entities

#endregion // INP_ITEMIsNull
#region Garvidor.Enterprise.Entities.INP_ITEMBKPIsNull

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Null flags for twenty-seven item fields. It shares most keys with INP_ITEMIsNull, and adds
	/// BUYER_FK, EVENTTYPE_FK, INP_SUPPLIER_FK, WFSTATUS_FK and OperationType. It lacks the cancel,
	/// deadline, invoice-date, processing, sent, generated-order, substitute-part and trade-name
	/// keys.
	/// </summary>
	[Serializable]public class INP_ITEMBKPIsNull: IsNullHelper

	{
		#region Constructor
		/// <summary>
		/// Holds no state of its own beyond the table handed to the base, so two instances built on
		/// one table always give the same answers.
		/// </summary>
		public INP_ITEMBKPIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes)
		{ }
		#endregion // Constructor

		#region Properties

		/// <summary>
		/// For keys ending in _FK, true only says the stored Value is null. Nothing here checks
		/// what a non-null value refers to.
		/// </summary>
		public bool BUYER_FK
		{
			get { return m_Attributes["BUYER_FK"].Value == null; }
		}


		public bool Delivery_Date
		{
			get { return m_Attributes["Delivery_Date"].Value == null; }
		}


		public bool Delivery_Name
		{
			get { return m_Attributes["Delivery_Name"].Value == null; }
		}


		public bool Description
		{
			get { return m_Attributes["Description"].Value == null; }
		}


		public bool EstimatedDateArrive
		{
			get { return m_Attributes["EstimatedDateArrive"].Value == null; }
		}


		public bool EVENTTYPE_FK
		{
			get { return m_Attributes["EVENTTYPE_FK"].Value == null; }
		}


		public bool IdNumber
		{
			get { return m_Attributes["IdNumber"].Value == null; }
		}


		public bool IdStatus
		{
			get { return m_Attributes["IdStatus"].Value == null; }
		}


		public bool IdStatusCompany
		{
			get { return m_Attributes["IdStatusCompany"].Value == null; }
		}


		public bool INP_SUPPLIER_FK
		{
			get { return m_Attributes["INP_SUPPLIER_FK"].Value == null; }
		}


		public bool InvoiceNumber
		{
			get { return m_Attributes["InvoiceNumber"].Value == null; }
		}


		public bool LastUpdated
		{
			get { return m_Attributes["LastUpdated"].Value == null; }
		}


		public bool New
		{
			get { return m_Attributes["New"].Value == null; }
		}


		/// <summary>
		/// OperationType is read by this class alone among those here.
		/// </summary>
		public bool OperationType
		{
			get { return m_Attributes["OperationType"].Value == null; }
		}


		public bool PartNumber
		{
			get { return m_Attributes["PartNumber"].Value == null; }
		}


		public bool PartserialNumber
		{
			get { return m_Attributes["PartserialNumber"].Value == null; }
		}


		public bool Price
		{
			get { return m_Attributes["Price"].Value == null; }
		}


		public bool PurchaseDate
		{
			get { return m_Attributes["PurchaseDate"].Value == null; }
		}


		public bool Quantity
		{
			get { return m_Attributes["Quantity"].Value == null; }
		}


		public bool Received_Date
		{
			get { return m_Attributes["Received_Date"].Value == null; }
		}


		public bool Received_Name
		{
			get { return m_Attributes["Received_Name"].Value == null; }
		}


		public bool SGN
		{
			get { return m_Attributes["SGN"].Value == null; }
		}


		public bool Status
		{
			get { return m_Attributes["Status"].Value == null; }
		}


		public bool StatusTypeDesc
		{
			get { return m_Attributes["StatusTypeDesc"].Value == null; }
		}


		public bool TOT_CODE
		{
			get { return m_Attributes["TOT_CODE"].Value == null; }
		}


		public bool Type
		{
			get { return m_Attributes["Type"].Value == null; }
		}


		public bool WFSTATUS_FK
		{
			get { return m_Attributes["WFSTATUS_FK"].Value == null; }
		}


		#endregion // Properties
	} // class INP_ITEMBKPIsNull
} // namespace Garvidor.Enterprise.Entities

#endregion // INP_ITEMBKPIsNull
#region Garvidor.Enterprise.Entities.INP_ORDERIsNull

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Null flags for seven order fields: Claim, IdCompany, IdQuotationStatus, OrderNumber,
	/// QuoteNumber, Status and Wan.
	/// </summary>
	[Serializable]public class INP_ORDERIsNull: IsNullHelper

	{
		#region Constructor
		public INP_ORDERIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes)
		{ }
		#endregion // Constructor

		#region Properties

		public bool Claim
		{
			get { return m_Attributes["Claim"].Value == null; }
		}


		public bool IdCompany
		{
			get { return m_Attributes["IdCompany"].Value == null; }
		}


		public bool IdQuotationStatus
		{
			get { return m_Attributes["IdQuotationStatus"].Value == null; }
		}


		public bool OrderNumber
		{
			get { return m_Attributes["OrderNumber"].Value == null; }
		}


		public bool QuoteNumber
		{
			get { return m_Attributes["QuoteNumber"].Value == null; }
		}


		public bool Status
		{
			get { return m_Attributes["Status"].Value == null; }
		}


		/// <summary>
		/// Wan is read with this casing here and in INP_SINISTERIsNull, while INPQueueCalcIsNull
		/// reads WAN. Whether those two keys reach the same entry depends on how AttributeHashtable
		/// compares keys.
		/// </summary>
		public bool Wan
		{
			get { return m_Attributes["Wan"].Value == null; }
		}


		#endregion // Properties
	} // class INP_ORDERIsNull
} // namespace Garvidor.Enterprise.Entities

#endregion // INP_ORDERIsNull
#region Garvidor.Enterprise.Entities.INP_PHONEIsNull

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Null flags for a telephone record's four fields: DDD, IdNumber, PhoneNumber and Ramal.
	/// </summary>
	[Serializable]public class INP_PHONEIsNull: IsNullHelper

	{
		#region Constructor
		public INP_PHONEIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes)
		{ }
		#endregion // Constructor

		#region Properties

		public bool DDD
		{
			get { return m_Attributes["DDD"].Value == null; }
		}


		public bool IdNumber
		{
			get { return m_Attributes["IdNumber"].Value == null; }
		}


		/// <summary>
		/// Trace: a number stored with no DDD gives false for PhoneNumber and true for DDD. Each
		/// part is judged alone.
		/// </summary>
		public bool PhoneNumber
		{
			get { return m_Attributes["PhoneNumber"].Value == null; }
		}


		public bool Ramal
		{
			get { return m_Attributes["Ramal"].Value == null; }
		}


		#endregion // Properties
	} // class INP_PHONEIsNull
} // namespace Garvidor.Enterprise.Entities

#endregion // INP_PHONEIsNull
#region Garvidor.Enterprise.Entities.INP_SINISTERIsNull

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Null flags for nineteen fields of a sinister record: branch, insurer, insured and
	/// third-party names, ids, RFCs and codes, plus policy, assessment, case number, customer ids
	/// and Wan.
	/// </summary>
	[Serializable]public class INP_SINISTERIsNull: IsNullHelper

	{
		#region Constructor
		public INP_SINISTERIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes)
		{ }
		#endregion // Constructor

		#region Properties

		public bool Assessment
		{
			get { return m_Attributes["Assessment"].Value == null; }
		}


		public bool Branch_Id
		{
			get { return m_Attributes["Branch_Id"].Value == null; }
		}


		public bool Branch_Name
		{
			get { return m_Attributes["Branch_Name"].Value == null; }
		}


		public bool Branch_RFC
		{
			get { return m_Attributes["Branch_RFC"].Value == null; }
		}


		public bool CaseNumberField
		{
			get { return m_Attributes["CaseNumberField"].Value == null; }
		}


		public bool CustomerIdForBodyShop
		{
			get { return m_Attributes["CustomerIdForBodyShop"].Value == null; }
		}


		public bool CustomerIdForInsurance
		{
			get { return m_Attributes["CustomerIdForInsurance"].Value == null; }
		}


		public bool Insurance_Id
		{
			get { return m_Attributes["Insurance_Id"].Value == null; }
		}


		/// <summary>
		/// Insurance_IMGI_Code and Insurance_IMGI_Name are separate keys. A code can be present
		/// while the name is null, and the reverse.
		/// </summary>
		public bool Insurance_IMGI_Code
		{
			get { return m_Attributes["Insurance_IMGI_Code"].Value == null; }
		}


		public bool Insurance_IMGI_Name
		{
			get { return m_Attributes["Insurance_IMGI_Name"].Value == null; }
		}


		public bool Insurance_Name
		{
			get { return m_Attributes["Insurance_Name"].Value == null; }
		}


		public bool Insurance_RFC
		{
			get { return m_Attributes["Insurance_RFC"].Value == null; }
		}


		public bool Insured_Name
		{
			get { return m_Attributes["Insured_Name"].Value == null; }
		}


		public bool Insured_RFC
		{
			get { return m_Attributes["Insured_RFC"].Value == null; }
		}


		/// <summary>
		/// IsThird is checked only for null, so a stored false still counts as a value. Third_Name
		/// and Third_RFC are tested apart from it and need not agree with it.
		/// </summary>
		public bool IsThird
		{
			get { return m_Attributes["IsThird"].Value == null; }
		}


		public bool Policy
		{
			get { return m_Attributes["Policy"].Value == null; }
		}


		public bool Third_Name
		{
			get { return m_Attributes["Third_Name"].Value == null; }
		}


		public bool Third_RFC
		{
			get { return m_Attributes["Third_RFC"].Value == null; }
		}


		public bool Wan
		{
			get { return m_Attributes["Wan"].Value == null; }
		}


		#endregion // Properties
	} // class INP_SINISTERIsNull
} // namespace Garvidor.Enterprise.Entities

#endregion // INP_SINISTERIsNull
#region Garvidor.Enterprise.Entities.INP_SUPPLIERIsNull

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Null flags for seventeen supplier fields: name, codes, type, RFC, integration code,
	/// distributor field, address parts, email and fax.
	/// </summary>
	[Serializable]public class INP_SUPPLIERIsNull: IsNullHelper

	{
		#region Constructor
		public INP_SUPPLIERIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes)
		{ }
		#endregion // Constructor

		#region Properties

		public bool Address
		{
			get { return m_Attributes["Address"].Value == null; }
		}


		public bool CDDistribuidora
		{
			get { return m_Attributes["CDDistribuidora"].Value == null; }
		}


		public bool City
		{
			get { return m_Attributes["City"].Value == null; }
		}


		public bool Email
		{
			get { return m_Attributes["Email"].Value == null; }
		}


		/// <summary>
		/// The fax is split into Fax_DDD, Fax_Number and Fax_Ramal, each flagged on its own, so a
		/// caller wanting every part present must see all three give false.
		/// </summary>
		public bool Fax_DDD
		{
			get { return m_Attributes["Fax_DDD"].Value == null; }
		}


		public bool Fax_Number
		{
			get { return m_Attributes["Fax_Number"].Value == null; }
		}


		public bool Fax_Ramal
		{
			get { return m_Attributes["Fax_Ramal"].Value == null; }
		}


		public bool IMGI_Code
		{
			get { return m_Attributes["IMGI_Code"].Value == null; }
		}


		public bool IMGI_Name
		{
			get { return m_Attributes["IMGI_Name"].Value == null; }
		}


		public bool Name
		{
			get { return m_Attributes["Name"].Value == null; }
		}


		public bool Neighborhood
		{
			get { return m_Attributes["Neighborhood"].Value == null; }
		}


		public bool RFC
		{
			get { return m_Attributes["RFC"].Value == null; }
		}


		public bool State
		{
			get { return m_Attributes["State"].Value == null; }
		}


		public bool SuppIntegrationCode
		{
			get { return m_Attributes["SuppIntegrationCode"].Value == null; }
		}


		public bool Supplier_Code
		{
			get { return m_Attributes["Supplier_Code"].Value == null; }
		}


		public bool Supplier_Type
		{
			get { return m_Attributes["Supplier_Type"].Value == null; }
		}


		/// <summary>
		/// The key is ZipCode here and Zipcode in INP_BODYSHOPIsNull. Each class reads only its own
		/// spelling.
		/// </summary>
		public bool ZipCode
		{
			get { return m_Attributes["ZipCode"].Value == null; }
		}


		#endregion // Properties
	} // class INP_SUPPLIERIsNull
} // namespace Garvidor.Enterprise.Entities

#endregion // INP_SUPPLIERIsNull
#region Garvidor.Enterprise.Entities.INP_VEHICLEIsNull

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Null flags for eight vehicle fields: brand, manufacturer, model, year, description, IMGI,
	/// licence plate and Vin.
	/// </summary>
	[Serializable]public class INP_VEHICLEIsNull: IsNullHelper

	{
		#region Constructor
		public INP_VEHICLEIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes)
		{ }
		#endregion // Constructor

		#region Properties

		public bool Brand
		{
			get { return m_Attributes["Brand"].Value == null; }
		}


		public bool Description
		{
			get { return m_Attributes["Description"].Value == null; }
		}


		public bool IMGI
		{
			get { return m_Attributes["IMGI"].Value == null; }
		}


		public bool LicensePlate
		{
			get { return m_Attributes["LicensePlate"].Value == null; }
		}


		public bool Manufacturer
		{
			get { return m_Attributes["Manufacturer"].Value == null; }
		}


		public bool Model
		{
			get { return m_Attributes["Model"].Value == null; }
		}


		public bool Vin
		{
			get { return m_Attributes["Vin"].Value == null; }
		}


		/// <summary>
		/// Year is tested only for null, so a stored year of zero gives false.
		/// </summary>
		public bool Year
		{
			get { return m_Attributes["Year"].Value == null; }
		}


		#endregion // Properties
	} // class INP_VEHICLEIsNull
} // namespace Garvidor.Enterprise.Entities

#endregion // INP_VEHICLEIsNull
#region Garvidor.Enterprise.Entities.InpartPartIsNull

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Null flags for twenty-six fields of a part record: supplier and company details, order,
	/// quote and invoice numbers, status, price, and the names and dates of the cancel, delivery,
	/// receipt and sending steps.
	/// </summary>
	[Serializable]public class InpartPartIsNull: IsNullHelper

	{
		#region Constructor
		public InpartPartIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes)
		{ }
		#endregion // Constructor

		#region Properties

		/// <summary>
		/// CancelDate and CancelName are read separately, with no link between them in this class.
		/// </summary>
		public bool CancelDate
		{
			get { return m_Attributes["CancelDate"].Value == null; }
		}


		public bool CancelName
		{
			get { return m_Attributes["CancelName"].Value == null; }
		}


		public bool City
		{
			get { return m_Attributes["City"].Value == null; }
		}


		public bool CompanyName
		{
			get { return m_Attributes["CompanyName"].Value == null; }
		}


		public bool DeliveryDate
		{
			get { return m_Attributes["DeliveryDate"].Value == null; }
		}


		public bool DeliveryName
		{
			get { return m_Attributes["DeliveryName"].Value == null; }
		}


		public bool Description
		{
			get { return m_Attributes["Description"].Value == null; }
		}


		public bool EstimatedDateArrive
		{
			get { return m_Attributes["EstimatedDateArrive"].Value == null; }
		}


		public bool InvoiceNumber
		{
			get { return m_Attributes["InvoiceNumber"].Value == null; }
		}


		public bool OrderNumber
		{
			get { return m_Attributes["OrderNumber"].Value == null; }
		}


		public bool PartNumber
		{
			get { return m_Attributes["PartNumber"].Value == null; }
		}


		public bool PartSerialNumber
		{
			get { return m_Attributes["PartSerialNumber"].Value == null; }
		}


		public bool PartType
		{
			get { return m_Attributes["PartType"].Value == null; }
		}


		public bool Price
		{
			get { return m_Attributes["Price"].Value == null; }
		}


		public bool QuoteNumber
		{
			get { return m_Attributes["QuoteNumber"].Value == null; }
		}


		public bool ReceiveDate
		{
			get { return m_Attributes["ReceiveDate"].Value == null; }
		}


		public bool ReceiveName
		{
			get { return m_Attributes["ReceiveName"].Value == null; }
		}


		public bool SendDate
		{
			get { return m_Attributes["SendDate"].Value == null; }
		}


		/// <summary>
		/// The five SendDate keys are separate entries. Each reports its own null state, and none
		/// is derived from Status or from the others.
		/// </summary>
		public bool SendDateToInpart
		{
			get { return m_Attributes["SendDateToInpart"].Value == null; }
		}


		public bool SendDateToInvoiced
		{
			get { return m_Attributes["SendDateToInvoiced"].Value == null; }
		}


		public bool SendDateToOrder
		{
			get { return m_Attributes["SendDateToOrder"].Value == null; }
		}


		public bool SendDateToProcessing
		{
			get { return m_Attributes["SendDateToProcessing"].Value == null; }
		}


		public bool Status
		{
			get { return m_Attributes["Status"].Value == null; }
		}


		public bool SupplierName
		{
			get { return m_Attributes["SupplierName"].Value == null; }
		}


		public bool SupplierRFC
		{
			get { return m_Attributes["SupplierRFC"].Value == null; }
		}


		public bool SupplierType
		{
			get { return m_Attributes["SupplierType"].Value == null; }
		}


		#endregion // Properties
	} // class InpartPartIsNull
} // namespace Garvidor.Enterprise.Entities

#endregion // InpartPartIsNull
#region Garvidor.Enterprise.Entities.InpartProcessLogIsNull

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Null flags for the two fields of a process log entry: Log_Message and Log_Time.
	/// </summary>
	[Serializable]public class InpartProcessLogIsNull: IsNullHelper

	{
		#region Constructor
		public InpartProcessLogIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes)
		{ }
		#endregion // Constructor

		#region Properties

		public bool Log_Message
		{
			get { return m_Attributes["Log_Message"].Value == null; }
		}


		public bool Log_Time
		{
			get { return m_Attributes["Log_Time"].Value == null; }
		}


		#endregion // Properties
	} // class InpartProcessLogIsNull
} // namespace Garvidor.Enterprise.Entities

#endregion // InpartProcessLogIsNull
#region Garvidor.Enterprise.Entities.InpItemTypeIsNull

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Null flags for an item type's two fields: Description and TypeCode.
	/// </summary>
	[Serializable]public class InpItemTypeIsNull: IsNullHelper

	{
		#region Constructor
		public InpItemTypeIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes)
		{ }
		#endregion // Constructor

		#region Properties

		public bool Description
		{
			get { return m_Attributes["Description"].Value == null; }
		}


		public bool TypeCode
		{
			get { return m_Attributes["TypeCode"].Value == null; }
		}


		#endregion // Properties
	} // class InpItemTypeIsNull
} // namespace Garvidor.Enterprise.Entities

#endregion // InpItemTypeIsNull
#region Garvidor.Enterprise.Entities.INPQueueCalcIsNull

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Null flags for nine fields of a queue entry: assessment key and number, claim reference,
	/// created and modified timestamps, a parts field, queue status, retry count and WAN.
	/// </summary>
	[Serializable]public class INPQueueCalcIsNull: IsNullHelper

	{
		#region Constructor
		/// <summary>
		/// The constructor does not check which keys the table holds. The first read of each
		/// property is the first time its entry is touched.
		/// </summary>
		public INPQueueCalcIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes)
		{ }
		#endregion // Constructor

		#region Properties

		public bool Assessment_FK
		{
			get { return m_Attributes["Assessment_FK"].Value == null; }
		}


		public bool AssessmentNumber
		{
			get { return m_Attributes["AssessmentNumber"].Value == null; }
		}


		public bool ClaimReferenceNumber
		{
			get { return m_Attributes["ClaimReferenceNumber"].Value == null; }
		}


		public bool CreatedDate
		{
			get { return m_Attributes["CreatedDate"].Value == null; }
		}


		public bool Modified
		{
			get { return m_Attributes["Modified"].Value == null; }
		}


		public bool PartsFromInpart
		{
			get { return m_Attributes["PartsFromInpart"].Value == null; }
		}


		public bool QueueStatus
		{
			get { return m_Attributes["QueueStatus"].Value == null; }
		}


		/// <summary>
		/// A retry count of zero is a stored value and reports false. The property gives true only
		/// when the entry's Value is null.
		/// </summary>
		public bool RetryCount
		{
			get { return m_Attributes["RetryCount"].Value == null; }
		}


		/// <summary>
		/// Reads WAN in upper case, unlike the Wan key read by INP_ORDERIsNull and
		/// INP_SINISTERIsNull.
		/// </summary>
		public bool WAN
		{
			get { return m_Attributes["WAN"].Value == null; }
		}


		#endregion // Properties
	} // class INPQueueCalcIsNull
} // namespace Garvidor.Enterprise.Entities

#endregion // INPQueueCalcIsNull
