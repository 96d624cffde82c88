/*
 * Answers "is this attribute null?" for one entity's attribute table at a time. Each class takes
 * an AttributeHashtable in its constructor and passes it unchanged to the IsNullHelper base. Each
 * bool property then looks up one attribute by a fixed string key through the inherited
 * m_Attributes member and returns true only when that attribute's Value is a null reference. None
 * of the classes declares fields of its own, and no result is cached, so every property read
 * repeats its lookup. After construction the properties can be read in any order, since none of
 * them changes the table or the helper.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull entity for the entity INPQueueCalcHistory.
	/// </summary>
	[Serializable()]
	public class INPQueueCalcHistoryIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Passes the table straight to IsNullHelper and does nothing else; every getter in this
		/// class reads it back through the inherited m_Attributes member.
		/// </summary>
		public INPQueueCalcHistoryIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool AssessmentNumber
		{
			// Returns true only when the attribute's Value is a null reference; a stored number
			// such as 0 is still an object, so it reads as false.
			get	{ return (m_Attributes["AssessmentNumber"].Value == null); }
		}
		public bool CalcDate
		{
			// The lookup uses the literal key "CalcDate", not the property name, so renaming the
			// property keeps the same attribute, while editing the string changes which attribute
			// is checked.
			get	{ return (m_Attributes["CalcDate"].Value == null); }
		}
		public bool ClaimReferenceNumber
		{
			get	{ return (m_Attributes["ClaimReferenceNumber"].Value == null); }
		}
		public bool Created
		{
			// A DateTime boxed into Value cannot be null, so a stored DateTime.MinValue still
			// gives false; true means no date object is held at all.
			get	{ return (m_Attributes["Created"].Value == null); }
		}
		public bool Message
		{
			get	{ return (m_Attributes["Message"].Value == null); }
		}
		public bool Modified
		{
			get	{ return (m_Attributes["Modified"].Value == null); }
		}
		public bool StatusIntegration
		{
			get	{ return (m_Attributes["StatusIntegration"].Value == null); }
		}
		public bool WAN
		{
			// Property and key share the spelling WAN; the getter reads that exact key and no
			// other.
			get	{ return (m_Attributes["WAN"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity InspectionType.
	/// </summary>
	[Serializable()]
	public class InspectionTypeIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Each of the three checks does its own lookup on every access, so two reads of Code
		/// perform two lookups in the table.
		/// </summary>
		public InspectionTypeIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool AvasCode
		{
			get	{ return (m_Attributes["AvasCode"].Value == null); }
		}
		public bool Code
		{
			get	{ return (m_Attributes["Code"].Value == null); }
		}
		public bool Description
		{
			get	{ return (m_Attributes["Description"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity InsurerRepairer.
	/// </summary>
	[Serializable()]
	public class InsurerRepairerIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Only the ClientCode key is looked up by this class; no other attribute in the table is
		/// read by its code.
		/// </summary>
		public InsurerRepairerIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool ClientCode
		{
			get	{ return (m_Attributes["ClientCode"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity InsurerRepairerRate.
	/// </summary>
	[Serializable()]
	public class InsurerRepairerRateIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// The property has no setter, so making RepairerType null or non-null has to go through
		/// the attribute table, not through this helper.
		/// </summary>
		public InsurerRepairerRateIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool RepairerType
		{
			get	{ return (m_Attributes["RepairerType"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity InsurerSupplier.
	/// </summary>
	[Serializable()]
	public class InsurerSupplierIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Several classes in this file use the Code key, but each instance checks only the table
		/// it was constructed with.
		/// </summary>
		public InsurerSupplierIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool Code
		{
			get	{ return (m_Attributes["Code"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity InternalSendNetAlias.
	/// </summary>
	[Serializable()]
	public class InternalSendNetAliasIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		public InternalSendNetAliasIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		/// <summary>
		/// False only says that some value is stored under EnabledFlags; it says nothing about
		/// which flags that value holds.
		/// </summary>
		public bool EnabledFlags
		{
			get	{ return (m_Attributes["EnabledFlags"].Value == null); }
		}
		public bool RouteToTermName
		{
			get	{ return (m_Attributes["RouteToTermName"].Value == null); }
		}
		/// <summary>
		/// InternalSendTermOptionIsNull checks a key of the same spelling, but against the table
		/// given to its own constructor.
		/// </summary>
		public bool TermName
		{
			get	{ return (m_Attributes["TermName"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity InternalSendTermOption.
	/// </summary>
	[Serializable()]
	public class InternalSendTermOptionIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// The two Alias properties are separate lookups; one attribute being null says nothing
		/// about the other, so each has to be queried on its own.
		/// </summary>
		public InternalSendTermOptionIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool AliasEnabledWhenDestination
		{
			get	{ return (m_Attributes["AliasEnabledWhenDestination"].Value == null); }
		}
		public bool AliasEnabledWhenOrigin
		{
			get	{ return (m_Attributes["AliasEnabledWhenOrigin"].Value == null); }
		}
		public bool TermName
		{
			get	{ return (m_Attributes["TermName"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity InternalUser.
	/// </summary>
	[Serializable()]
	public class InternalUserIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Property and key are both spelled NT_LOGIN_NAME, and the lookup uses that exact
		/// spelling, underscores included.
		/// </summary>
		public InternalUserIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool NT_LOGIN_NAME
		{
			get	{ return (m_Attributes["NT_LOGIN_NAME"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity IntServiceLog.
	/// </summary>
	[Serializable()]
	public class IntServiceLogIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Five independent checks over one table; no call order is needed among them, since none
		/// changes the table or the helper.
		/// </summary>
		public IntServiceLogIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool Data
		{
			get	{ return (m_Attributes["Data"].Value == null); }
		}
		public bool ExecutedDate
		{
			get	{ return (m_Attributes["ExecutedDate"].Value == null); }
		}
		/// <summary>
		/// Any stored Request object gives false, whatever its content; only a null reference
		/// counts as missing.
		/// </summary>
		public bool Request
		{
			get	{ return (m_Attributes["Request"].Value == null); }
		}
		public bool ServiceCode
		{
			get	{ return (m_Attributes["ServiceCode"].Value == null); }
		}
		public bool Status
		{
			// A status stored as 0 gives false, because the boxed number is not a null reference.
			get	{ return (m_Attributes["Status"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity InvalidPart.
	/// </summary>
	[Serializable()]
	public class InvalidPartIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// GuideNumber, ReferenceSequence and RepairMethod are also checked by LabourIsNull, each
		/// instance reading its own table with the same null-reference test.
		/// </summary>
		public InvalidPartIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool ErrorCode
		{
			get	{ return (m_Attributes["ErrorCode"].Value == null); }
		}
		public bool GuideNumber
		{
			get	{ return (m_Attributes["GuideNumber"].Value == null); }
		}
		public bool ReferenceSequence
		{
			get	{ return (m_Attributes["ReferenceSequence"].Value == null); }
		}
		public bool RepairMethod
		{
			get	{ return (m_Attributes["RepairMethod"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity Invoice.
	/// </summary>
	[Serializable()]
	public class InvoiceIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Twelve checks over invoice attributes; each getter reports on one key and none combines
		/// results, so a caller that needs every field present must test each property.
		/// </summary>
		public InvoiceIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool Assessment_Fk
		{
			get	{ return (m_Attributes["Assessment_Fk"].Value == null); }
		}
		public bool FiscalOperation
		{
			get	{ return (m_Attributes["FiscalOperation"].Value == null); }
		}
		public bool HasImage
		{
			// True means the HasImage attribute holds no value, not that there is no image; a
			// stored false gives false here.
			get	{ return (m_Attributes["HasImage"].Value == null); }
		}
		public bool InvModel
		{
			get	{ return (m_Attributes["InvModel"].Value == null); }
		}
		public bool InvoiceNumber
		{
			get	{ return (m_Attributes["InvoiceNumber"].Value == null); }
		}
		public bool InvSerie
		{
			get	{ return (m_Attributes["InvSerie"].Value == null); }
		}
		public bool IssueDate
		{
			get	{ return (m_Attributes["IssueDate"].Value == null); }
		}
		public bool Locked
		{
			// A stored true and a stored false both give false; only an attribute whose Value is
			// null gives true.
			get	{ return (m_Attributes["Locked"].Value == null); }
		}
		public bool SNFPNumber
		{
			get	{ return (m_Attributes["SNFPNumber"].Value == null); }
		}
		public bool SubSerie
		{
			get	{ return (m_Attributes["SubSerie"].Value == null); }
		}
		public bool TotalPartsAmt
		{
			// A stored amount of 0 is a boxed value, not null, so it reads as false; true means
			// the attribute holds no value.
			get	{ return (m_Attributes["TotalPartsAmt"].Value == null); }
		}
		public bool TotalServicesAmt
		{
			get	{ return (m_Attributes["TotalServicesAmt"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity InvoiceAction.
	/// </summary>
	[Serializable()]
	public class InvoiceActionIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Code and Description are checked separately: an attribute table with a code but a null
		/// description gives Code false and Description true.
		/// </summary>
		public InvoiceActionIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool Code
		{
			get	{ return (m_Attributes["Code"].Value == null); }
		}
		public bool Description
		{
			get	{ return (m_Attributes["Description"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity InvoiceFieldAttribute.
	/// </summary>
	[Serializable()]
	public class InvoiceFieldAttributeIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Uses the same Code and Description keys as InvoiceActionIsNull, but its results depend
		/// only on the table this instance was constructed with.
		/// </summary>
		public InvoiceFieldAttributeIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool Code
		{
			get	{ return (m_Attributes["Code"].Value == null); }
		}
		public bool Description
		{
			get	{ return (m_Attributes["Description"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity InvoiceFieldMode.
	/// </summary>
	[Serializable()]
	public class InvoiceFieldModeIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// The getters do their lookup at access time; this constructor performs none itself.
		/// </summary>
		public InvoiceFieldModeIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool Code
		{
			get	{ return (m_Attributes["Code"].Value == null); }
		}
		public bool Description
		{
			get	{ return (m_Attributes["Description"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity InvoiceImage.
	/// </summary>
	[Serializable()]
	public class InvoiceImageIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// ImageContent is tested only for a null reference, so a stored content object of zero
		/// length still reads as false.
		/// </summary>
		public InvoiceImageIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool CreatedDate
		{
			get	{ return (m_Attributes["CreatedDate"].Value == null); }
		}
		public bool FileName
		{
			get	{ return (m_Attributes["FileName"].Value == null); }
		}
		public bool ImageContent
		{
			get	{ return (m_Attributes["ImageContent"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity InvoiceLog.
	/// </summary>
	[Serializable()]
	public class InvoiceLogIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Notes and InvoiceSerie are read with the same null test as the date and the total, with
		/// no handling specific to their types.
		/// </summary>
		public InvoiceLogIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool CreatedDate
		{
			get	{ return (m_Attributes["CreatedDate"].Value == null); }
		}
		public bool InvoiceSerie
		{
			get	{ return (m_Attributes["InvoiceSerie"].Value == null); }
		}
		public bool Notes
		{
			get	{ return (m_Attributes["Notes"].Value == null); }
		}
		/// <summary>
		/// A TotalInvoice of 0 gives false, since the boxed number is a non-null object.
		/// </summary>
		public bool TotalInvoice
		{
			get	{ return (m_Attributes["TotalInvoice"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity InvoiceModel.
	/// </summary>
	[Serializable()]
	public class InvoiceModelIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Same four checks as InvoiceSerieIsNull below, each reading one key from the inherited
		/// table.
		/// </summary>
		public InvoiceModelIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		/// <summary>
		/// An Active attribute holding false gives false here; only a null Value gives true, so
		/// this reports absence, not state.
		/// </summary>
		public bool Active
		{
			get	{ return (m_Attributes["Active"].Value == null); }
		}
		public bool Code
		{
			get	{ return (m_Attributes["Code"].Value == null); }
		}
		public bool Description
		{
			get	{ return (m_Attributes["Description"].Value == null); }
		}
		public bool LastUpdatedDate
		{
			get	{ return (m_Attributes["LastUpdatedDate"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity InvoiceParameters.
	/// </summary>
	[Serializable()]
	public class InvoiceParametersIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Thirteen independent checks; boolean and date attributes alike return true only for a
		/// null Value, so an option stored as false still reads as non-null.
		/// </summary>
		public InvoiceParametersIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool Active
		{
			get	{ return (m_Attributes["Active"].Value == null); }
		}
		public bool AutomaticReceipt
		{
			get	{ return (m_Attributes["AutomaticReceipt"].Value == null); }
		}
		public bool CustomDays
		{
			get	{ return (m_Attributes["CustomDays"].Value == null); }
		}
		/// <summary>
		/// StartDate and EndDate are checked independently; nothing here relates one to the other,
		/// so both give false whenever both hold any date.
		/// </summary>
		public bool EndDate
		{
			get	{ return (m_Attributes["EndDate"].Value == null); }
		}
		public bool ExclusionNote
		{
			get	{ return (m_Attributes["ExclusionNote"].Value == null); }
		}
		public bool FullCompensation
		{
			get	{ return (m_Attributes["FullCompensation"].Value == null); }
		}
		public bool LastUpdatedDate
		{
			get	{ return (m_Attributes["LastUpdatedDate"].Value == null); }
		}
		public bool MonthlyPeriod
		{
			get	{ return (m_Attributes["MonthlyPeriod"].Value == null); }
		}
		public bool ShowInvoiceReport
		{
			get	{ return (m_Attributes["ShowInvoiceReport"].Value == null); }
		}
		public bool StartDate
		{
			get	{ return (m_Attributes["StartDate"].Value == null); }
		}
		public bool UseToleranceMargin
		{
			get	{ return (m_Attributes["UseToleranceMargin"].Value == null); }
		}
		public bool ValidateRFC
		{
			get	{ return (m_Attributes["ValidateRFC"].Value == null); }
		}
		public bool ValidateTotals
		{
			get	{ return (m_Attributes["ValidateTotals"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity InvoiceProtocol.
	/// </summary>
	[Serializable()]
	public class InvoiceProtocolIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Two null tests, Code and CreatedDate; nothing here checks what a non-null value
		/// contains.
		/// </summary>
		public InvoiceProtocolIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool Code
		{
			get	{ return (m_Attributes["Code"].Value == null); }
		}
		public bool CreatedDate
		{
			// A boxed DateTime is never null, so CreatedDate is true only when no date object is
			// stored at all.
			get	{ return (m_Attributes["CreatedDate"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity InvoiceSerie.
	/// </summary>
	[Serializable()]
	public class InvoiceSerieIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Active, Code, Description and LastUpdatedDate are each read fresh on access; the helper
		/// keeps no snapshot of them.
		/// </summary>
		public InvoiceSerieIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool Active
		{
			get	{ return (m_Attributes["Active"].Value == null); }
		}
		public bool Code
		{
			get	{ return (m_Attributes["Code"].Value == null); }
		}
		public bool Description
		{
			get	{ return (m_Attributes["Description"].Value == null); }
		}
		public bool LastUpdatedDate
		{
			get	{ return (m_Attributes["LastUpdatedDate"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity InvoiceStatus.
	/// </summary>
	[Serializable()]
	public class InvoiceStatusIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Code is true only when the code attribute holds a null reference; a stored code of any
		/// value gives false.
		/// </summary>
		public InvoiceStatusIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool Code
		{
			get	{ return (m_Attributes["Code"].Value == null); }
		}
		public bool Description
		{
			get	{ return (m_Attributes["Description"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity InvoiceTransaction.
	/// </summary>
	[Serializable()]
	public class InvoiceTransactionIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Uses the same Active, Code and Description keys as other helpers in this file; only the
		/// table passed in decides the results.
		/// </summary>
		public InvoiceTransactionIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool Active
		{
			get	{ return (m_Attributes["Active"].Value == null); }
		}
		public bool Code
		{
			get	{ return (m_Attributes["Code"].Value == null); }
		}
		public bool Description
		{
			get	{ return (m_Attributes["Description"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity InvoiceXML.
	/// </summary>
	[Serializable()]
	public class InvoiceXMLIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// FileContent is tested by reference only, so any stored content object, however small,
		/// makes it false.
		/// </summary>
		public InvoiceXMLIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool CreatedDate
		{
			get	{ return (m_Attributes["CreatedDate"].Value == null); }
		}
		public bool FileContent
		{
			get	{ return (m_Attributes["FileContent"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity IRECalcInfo.
	/// </summary>
	[Serializable()]
	public class IRECalcInfoIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Thirteen checks for one record; each is a separate lookup, so a caller testing several
		/// properties reads the table once per property.
		/// </summary>
		public IRECalcInfoIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool GuideNumber
		{
			get	{ return (m_Attributes["GuideNumber"].Value == null); }
		}
		public bool Intensity
		{
			get	{ return (m_Attributes["Intensity"].Value == null); }
		}
		public bool IREDate
		{
			get	{ return (m_Attributes["IREDate"].Value == null); }
		}
		/// <summary>
		/// A NumberOfPoints of 0 is still a value and gives false; only a null Value gives true,
		/// and PointList is checked separately.
		/// </summary>
		public bool NumberOfPoints
		{
			get	{ return (m_Attributes["NumberOfPoints"].Value == null); }
		}
		public bool PointList
		{
			get	{ return (m_Attributes["PointList"].Value == null); }
		}
		public bool RecordType
		{
			get	{ return (m_Attributes["RecordType"].Value == null); }
		}
		public bool Scaling
		{
			get	{ return (m_Attributes["Scaling"].Value == null); }
		}
		public bool ShapeIndex
		{
			get	{ return (m_Attributes["ShapeIndex"].Value == null); }
		}
		public bool ShapeType
		{
			get	{ return (m_Attributes["ShapeType"].Value == null); }
		}
		public bool Thickness
		{
			get	{ return (m_Attributes["Thickness"].Value == null); }
		}
		public bool Translation
		{
			get	{ return (m_Attributes["Translation"].Value == null); }
		}
		/// <summary>
		/// XRecordType and RecordType are distinct keys, so one holding a value does not affect the
		/// other's result.
		/// </summary>
		public bool XRecordType
		{
			get	{ return (m_Attributes["XRecordType"].Value == null); }
		}
		public bool XRecString
		{
			get	{ return (m_Attributes["XRecString"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity IRSGN.
	/// </summary>
	[Serializable()]
	public class IRSGNIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Three keys, the two description variants and IdSGN, each checked with the same
		/// null-reference test.
		/// </summary>
		public IRSGNIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool DescriptionEN
		{
			get	{ return (m_Attributes["DescriptionEN"].Value == null); }
		}
		public bool DescriptionSP
		{
			get	{ return (m_Attributes["DescriptionSP"].Value == null); }
		}
		public bool IdSGN
		{
			get	{ return (m_Attributes["IdSGN"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity ItemDepreciation.
	/// </summary>
	[Serializable()]
	public class ItemDepreciationIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		public ItemDepreciationIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		/// <summary>
		/// A BettermentPcnt of 0 reads as false; true means the percentage attribute holds no
		/// value.
		/// </summary>
		public bool BettermentPcnt
		{
			get	{ return (m_Attributes["BettermentPcnt"].Value == null); }
		}
		public bool Description
		{
			get	{ return (m_Attributes["Description"].Value == null); }
		}
		public bool GuideNumber
		{
			get	{ return (m_Attributes["GuideNumber"].Value == null); }
		}
		/// <summary>
		/// Reports whether the IsGenerated attribute is absent, not whether the item was generated;
		/// a stored false gives false.
		/// </summary>
		public bool IsGenerated
		{
			get	{ return (m_Attributes["IsGenerated"].Value == null); }
		}
		public bool MaterialType
		{
			get	{ return (m_Attributes["MaterialType"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity Labour.
	/// </summary>
	[Serializable()]
	public class LabourIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Eleven checks; the order in which the properties are declared or read has no effect,
		/// since each read is independent.
		/// </summary>
		public LabourIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool LabourClass
		{
			get	{ return (m_Attributes["LabourClass"].Value == null); }
		}
		public bool CodeText
		{
			get	{ return (m_Attributes["CodeText"].Value == null); }
		}
		/// <summary>
		/// WHCount and WUCount stored as 0 are non-null values and give false.
		/// </summary>
		public bool WHCount
		{
			get	{ return (m_Attributes["WHCount"].Value == null); }
		}
		public bool WUCount
		{
			get	{ return (m_Attributes["WUCount"].Value == null); }
		}
		public bool WUIndicator
		{
			get	{ return (m_Attributes["WUIndicator"].Value == null); }
		}
		public bool Amount
		{
			get	{ return (m_Attributes["Amount"].Value == null); }
		}
		public bool AmountIndicator
		{
			get	{ return (m_Attributes["AmountIndicator"].Value == null); }
		}
		public bool DescriptionText
		{
			get	{ return (m_Attributes["DescriptionText"].Value == null); }
		}
		public bool GuideNumber
		{
			get	{ return (m_Attributes["GuideNumber"].Value == null); }
		}
		public bool ReferenceSequence
		{
			get	{ return (m_Attributes["ReferenceSequence"].Value == null); }
		}
		public bool RepairMethod
		{
			get	{ return (m_Attributes["RepairMethod"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity LocalCache_Lkp.
	/// </summary>
	[Serializable()]
	public class LocalCache_LkpIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Two checks; the key strings match the property names Description and LookupType exactly.
		/// </summary>
		public LocalCache_LkpIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool Description
		{
			get	{ return (m_Attributes["Description"].Value == null); }
		}
		public bool LookupType
		{
			get	{ return (m_Attributes["LookupType"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity LocalCacheSchema.
	/// </summary>
	[Serializable()]
	public class LocalCacheSchemaIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Version and LastUpdateDate are checked for null only; their values are not compared or
		/// ordered here.
		/// </summary>
		public LocalCacheSchemaIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool DBSchemaData
		{
			get	{ return (m_Attributes["DBSchemaData"].Value == null); }
		}
		public bool LastUpdateDate
		{
			get	{ return (m_Attributes["LastUpdateDate"].Value == null); }
		}
		public bool Name
		{
			get	{ return (m_Attributes["Name"].Value == null); }
		}
		public bool Types
		{
			get	{ return (m_Attributes["Types"].Value == null); }
		}
		public bool Version
		{
			get	{ return (m_Attributes["Version"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity LocalCacheUpdateDef.
	/// </summary>
	[Serializable()]
	public class LocalCacheUpdateDefIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// A single check on FileData; any stored object counts as present.
		/// </summary>
		public LocalCacheUpdateDefIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool FileData
		{
			get	{ return (m_Attributes["FileData"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity LocalNote.
	/// </summary>
	[Serializable()]
	public class LocalNoteIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Three checks, each a fresh lookup, so Header and Text can be null independently.
		/// </summary>
		public LocalNoteIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool DateCreated
		{
			get	{ return (m_Attributes["DateCreated"].Value == null); }
		}
		public bool Header
		{
			get	{ return (m_Attributes["Header"].Value == null); }
		}
		public bool Text
		{
			get	{ return (m_Attributes["Text"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity LoginData.
	/// </summary>
	[Serializable()]
	public class LoginDataIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Two checks over login attributes; UserHasEmail uses the same key as in LogonDataIsNull.
		/// </summary>
		public LoginDataIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		/// <summary>
		/// The key is spelled "TerminalID" with a capital D, while LogonDataIsNull reads
		/// "TerminalId", so the two helpers use differently cased keys.
		/// </summary>
		public bool TerminalID
		{
			get	{ return (m_Attributes["TerminalID"].Value == null); }
		}
		public bool UserHasEmail
		{
			get	{ return (m_Attributes["UserHasEmail"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity LogonData.
	/// </summary>
	[Serializable()]
	public class LogonDataIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Twenty-eight checks, each one keyed lookup, so reading all of them costs twenty-eight
		/// lookups against the table.
		/// </summary>
		public LogonDataIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool AllMailNonAxAvailable
		{
			get	{ return (m_Attributes["AllMailNonAxAvailable"].Value == null); }
		}
		public bool AlmostExpired
		{
			get	{ return (m_Attributes["AlmostExpired"].Value == null); }
		}
		public bool ZendarexVINRegSearchOnForCo
		{
			get	{ return (m_Attributes["ZendarexVINRegSearchOnForCo"].Value == null); }
		}
		public bool ZendarexVINRegSearchOnGlobal
		{
			get	{ return (m_Attributes["ZendarexVINRegSearchOnGlobal"].Value == null); }
		}
		public bool ClientVersionSupported
		{
			get	{ return (m_Attributes["ClientVersionSupported"].Value == null); }
		}
		public bool CrossChargeConfig
		{
			get	{ return (m_Attributes["CrossChargeConfig"].Value == null); }
		}
		public bool CustomerNumber
		{
			get	{ return (m_Attributes["CustomerNumber"].Value == null); }
		}
		/// <summary>
		/// A DaysUntilExpiry of 0 is a value and gives false; AlmostExpired is a separate key and
		/// is checked on its own.
		/// </summary>
		public bool DaysUntilExpiry
		{
			get	{ return (m_Attributes["DaysUntilExpiry"].Value == null); }
		}
		public bool DefaultValuationGuide
		{
			get	{ return (m_Attributes["DefaultValuationGuide"].Value == null); }
		}
		public bool EnableValuationRef
		{
			get	{ return (m_Attributes["EnableValuationRef"].Value == null); }
		}
		/// <summary>
		/// The four HeaderLine keys are independent, so HeaderLine02 can be null while HeaderLine01
		/// is set.
		/// </summary>
		public bool HeaderLine01
		{
			get	{ return (m_Attributes["HeaderLine01"].Value == null); }
		}
		public bool HeaderLine02
		{
			get	{ return (m_Attributes["HeaderLine02"].Value == null); }
		}
		public bool HeaderLine03
		{
			get	{ return (m_Attributes["HeaderLine03"].Value == null); }
		}
		public bool HeaderLine04
		{
			get	{ return (m_Attributes["HeaderLine04"].Value == null); }
		}
		public bool ManufPermissionsBike
		{
			get	{ return (m_Attributes["ManufPermissionsBike"].Value == null); }
		}
		public bool ManufPermissionsCar
		{
			get	{ return (m_Attributes["ManufPermissionsCar"].Value == null); }
		}
		public bool ManufPermissionsCommercial
		{
			get	{ return (m_Attributes["ManufPermissionsCommercial"].Value == null); }
		}
		public bool MaxCalculationOffline
		{
			get	{ return (m_Attributes["MaxCalculationOffline"].Value == null); }
		}
		public bool MaxDaysOffline
		{
			get	{ return (m_Attributes["MaxDaysOffline"].Value == null); }
		}
		public bool Originator
		{
			get	{ return (m_Attributes["Originator"].Value == null); }
		}
		public bool RegionCode
		{
			get	{ return (m_Attributes["RegionCode"].Value == null); }
		}
		public bool TerminalId
		{
			get	{ return (m_Attributes["TerminalId"].Value == null); }
		}
		public bool TmisSubscriber
		{
			get	{ return (m_Attributes["TmisSubscriber"].Value == null); }
		}
		public bool UseCompanyOnAuthorityNote
		{
			get	{ return (m_Attributes["UseCompanyOnAuthorityNote"].Value == null); }
		}
		public bool UserCode
		{
			get	{ return (m_Attributes["UserCode"].Value == null); }
		}
		public bool UserHasEmail
		{
			get	{ return (m_Attributes["UserHasEmail"].Value == null); }
		}
		public bool UseSoftwareUpdates
		{
			get	{ return (m_Attributes["UseSoftwareUpdates"].Value == null); }
		}
		/// <summary>
		/// A VATRate of 0 reads as false here; true means no rate value is held.
		/// </summary>
		public bool VATRate
		{
			get	{ return (m_Attributes["VATRate"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity MaceArea.
	/// </summary>
	[Serializable()]
	public class MaceAreaIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Area, Text and ZoneID also appear in MaceLineIsNull, which reads them from the table
		/// given to its own constructor.
		/// </summary>
		public MaceAreaIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool Area
		{
			get	{ return (m_Attributes["Area"].Value == null); }
		}
		public bool Text
		{
			get	{ return (m_Attributes["Text"].Value == null); }
		}
		public bool ZoneID
		{
			get	{ return (m_Attributes["ZoneID"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity MaceDef.
	/// </summary>
	[Serializable()]
	public class MaceDefIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Two checks, MaceType and Text, each a plain null-reference test on the inherited table.
		/// </summary>
		public MaceDefIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool MaceType
		{
			get	{ return (m_Attributes["MaceType"].Value == null); }
		}
		public bool Text
		{
			get	{ return (m_Attributes["Text"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity MaceLine.
	/// </summary>
	[Serializable()]
	public class MaceLineIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Twelve checks; keys such as Paint, Remove and Repair return true only when their Value
		/// is null, so a stored false still gives false.
		/// </summary>
		public MaceLineIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool Area
		{
			get	{ return (m_Attributes["Area"].Value == null); }
		}
		public bool Blend
		{
			get	{ return (m_Attributes["Blend"].Value == null); }
		}
		public bool Chk
		{
			get	{ return (m_Attributes["Chk"].Value == null); }
		}
		public bool Guide
		{
			get	{ return (m_Attributes["Guide"].Value == null); }
		}
		public bool NewPart
		{
			get	{ return (m_Attributes["NewPart"].Value == null); }
		}
		public bool Paint
		{
			get	{ return (m_Attributes["Paint"].Value == null); }
		}
		public bool Remove
		{
			get	{ return (m_Attributes["Remove"].Value == null); }
		}
		public bool Renew
		{
			get	{ return (m_Attributes["Renew"].Value == null); }
		}
		public bool Repair
		{
			get	{ return (m_Attributes["Repair"].Value == null); }
		}
		public bool Side
		{
			get	{ return (m_Attributes["Side"].Value == null); }
		}
		public bool Text
		{
			get	{ return (m_Attributes["Text"].Value == null); }
		}
		public bool ZoneID
		{
			get	{ return (m_Attributes["ZoneID"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity MACEModel.
	/// </summary>
	[Serializable()]
	public class MACEModelIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Thirty-one checks; the Original name keys are separate from ManufacturerName, ModelName
		/// and SubModelName, so each of these has to be tested on its own.
		/// </summary>
		public MACEModelIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool Axles
		{
			get	{ return (m_Attributes["Axles"].Value == null); }
		}
		public bool BikeEngine
		{
			get	{ return (m_Attributes["BikeEngine"].Value == null); }
		}
		public bool BodyCode
		{
			get	{ return (m_Attributes["BodyCode"].Value == null); }
		}
		public bool BuildDate
		{
			get	{ return (m_Attributes["BuildDate"].Value == null); }
		}
		public bool Cat
		{
			get	{ return (m_Attributes["Cat"].Value == null); }
		}
		public bool Cooling
		{
			get	{ return (m_Attributes["Cooling"].Value == null); }
		}
		public bool Derivative
		{
			get	{ return (m_Attributes["Derivative"].Value == null); }
		}
		public bool EngineSize
		{
			get	{ return (m_Attributes["EngineSize"].Value == null); }
		}
		public bool Fairings
		{
			get	{ return (m_Attributes["Fairings"].Value == null); }
		}
		public bool Fuel
		{
			get	{ return (m_Attributes["Fuel"].Value == null); }
		}
		public bool Injection
		{
			get	{ return (m_Attributes["Injection"].Value == null); }
		}
		public bool ManualVehicleSubType
		{
			get	{ return (m_Attributes["ManualVehicleSubType"].Value == null); }
		}
		public bool ManualVehicleType
		{
			get	{ return (m_Attributes["ManualVehicleType"].Value == null); }
		}
		public bool Paint
		{
			// Paint and PaintCodes are separate keys; one holding a value does not make the other
			// false.
			get	{ return (m_Attributes["Paint"].Value == null); }
		}
		public bool Paniers
		{
			get	{ return (m_Attributes["Paniers"].Value == null); }
		}
		public bool Tonnes
		{
			get	{ return (m_Attributes["Tonnes"].Value == null); }
		}
		public bool Trailer
		{
			get	{ return (m_Attributes["Trailer"].Value == null); }
		}
		public bool Turbo
		{
			get	{ return (m_Attributes["Turbo"].Value == null); }
		}
		public bool Weight
		{
			get	{ return (m_Attributes["Weight"].Value == null); }
		}
		public bool Wheels
		{
			get	{ return (m_Attributes["Wheels"].Value == null); }
		}
		public bool ManufacturerName
		{
			get	{ return (m_Attributes["ManufacturerName"].Value == null); }
		}
		public bool ManufDatCode
		{
			get	{ return (m_Attributes["ManufDatCode"].Value == null); }
		}
		public bool ModelName
		{
			get	{ return (m_Attributes["ModelName"].Value == null); }
		}
		/// <summary>
		/// NumDoors or NumSeats stored as 0 give false, since a boxed number is never a null
		/// reference.
		/// </summary>
		public bool NumDoors
		{
			get	{ return (m_Attributes["NumDoors"].Value == null); }
		}
		public bool NumSeats
		{
			get	{ return (m_Attributes["NumSeats"].Value == null); }
		}
		public bool OriginalManufacturerName
		{
			get	{ return (m_Attributes["OriginalManufacturerName"].Value == null); }
		}
		public bool OriginalModelName
		{
			get	{ return (m_Attributes["OriginalModelName"].Value == null); }
		}
		public bool OriginalSubModelName
		{
			get	{ return (m_Attributes["OriginalSubModelName"].Value == null); }
		}
		public bool PaintCodes
		{
			get	{ return (m_Attributes["PaintCodes"].Value == null); }
		}
		public bool SubModelName
		{
			get	{ return (m_Attributes["SubModelName"].Value == null); }
		}
		public bool VehicleType
		{
			get	{ return (m_Attributes["VehicleType"].Value == null); }
		}
	}

	/// <summary>
	/// IsNull entity for the entity MaceZ99Ops.
	/// </summary>
	[Serializable()]
	public class MaceZ99OpsIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		/// <summary>
		/// Two checks, Description and Operation, against the table given to the constructor, with
		/// the same null-reference test as every other class in this file.
		/// </summary>
		public MaceZ99OpsIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		public bool Description
		{
			get	{ return (m_Attributes["Description"].Value == null); }
		}
		public bool Operation
		{
			get	{ return (m_Attributes["Operation"].Value == null); }
		}
	}

}
