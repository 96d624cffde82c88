/*
 * Pairs a null-check class for part-history records with three enums. ValidPartHistoryIsNull has
 * one Boolean property per history attribute, and each reports whether the entry under the string
 * key in its getter has a null Value. The string literal, not the property name, decides which
 * attribute is checked. The enums fix part status, report state and sequence type to explicit
 * integers.
 */
using Garvidor.Common.BaseEntities;
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class ValidPartHistoryIsNull : IsNullHelper
	{
		/// <summary>
		/// Every getter below depends on the attribute table given here. The class declares no
		/// fields of its own.
		/// </summary>
		public ValidPartHistoryIsNull(AttributeHashtable attributes) : base(attributes) {}
		public Boolean AlternativePartNumber {
			get { return (m_Attributes["AlternativePartNumber"].Value == null);}
		}
		public Boolean Amount {
			get { return (m_Attributes["Amount"].Value == null);}
		}
		public Boolean AmountBINP {
			get { return (m_Attributes["AmountBINP"].Value == null);}
		}
		public Boolean AmountIndicator {
			get { return (m_Attributes["AmountIndicator"].Value == null);}
		}
		public Boolean AmountInpart {
			get { return (m_Attributes["AmountInpart"].Value == null);}
		}
		public Boolean AmtIndicatorBINP {
			get { return (m_Attributes["AmtIndicatorBINP"].Value == null);}
		}
		public Boolean BranchId {
			get { return (m_Attributes["BranchId"].Value == null);}
		}
		public Boolean CompanyType {
			get { return (m_Attributes["CompanyType"].Value == null);}
		}
		public Boolean CreatedDate {
			get { return (m_Attributes["CreatedDate"].Value == null);}
		}
		public Boolean DescriptionText {
			get { return (m_Attributes["DescriptionText"].Value == null);}
		}
		public Boolean FamilySGN {
			get { return (m_Attributes["FamilySGN"].Value == null);}
		}
		public Boolean GroupSGN {
			get { return (m_Attributes["GroupSGN"].Value == null);}
		}
		public Boolean GuideNumber {
			get { return (m_Attributes["GuideNumber"].Value == null);}
		}
		/// <summary>
		/// The key is spelled "InpartGuidNumber", unlike GuideNumber above. Each literal is used
		/// exactly as written.
		/// </summary>
		public Boolean InpartGuidNumber {
			get { return (m_Attributes["InpartGuidNumber"].Value == null);}
		}
		public Boolean InpartStatus {
			get { return (m_Attributes["InpartStatus"].Value == null);}
		}
		public Boolean InpartStatusDsc {
			get { return (m_Attributes["InpartStatusDsc"].Value == null);}
		}
		public Boolean MaterialType {
			get { return (m_Attributes["MaterialType"].Value == null);}
		}
		public Boolean Modified {
			get { return (m_Attributes["Modified"].Value == null);}
		}
		public Boolean MutationCodes {
			get { return (m_Attributes["MutationCodes"].Value == null);}
		}
		public Boolean NewPartType {
			get { return (m_Attributes["NewPartType"].Value == null);}
		}
		public Boolean OemAmt {
			get { return (m_Attributes["OemAmt"].Value == null);}
		}
		public Boolean OperationType {
			get { return (m_Attributes["OperationType"].Value == null);}
		}
		public Boolean PartNumber {
			get { return (m_Attributes["PartNumber"].Value == null);}
		}
		public Boolean PartSupplier_FK {
			get { return (m_Attributes["PartSupplier_FK"].Value == null);}
		}
		public Boolean PartType {
			get { return (m_Attributes["PartType"].Value == null);}
		}
		public Boolean PartVoucherPaid {
			get { return (m_Attributes["PartVoucherPaid"].Value == null);}
		}
		public Boolean PublicPrice {
			get { return (m_Attributes["PublicPrice"].Value == null);}
		}
		public Boolean Quantity {
			get { return (m_Attributes["Quantity"].Value == null);}
		}
		public Boolean Reference {
			get { return (m_Attributes["Reference"].Value == null);}
		}
		public Boolean RepairMethod {
			get { return (m_Attributes["RepairMethod"].Value == null);}
		}
		public Boolean SendDateToInpart {
			get { return (m_Attributes["SendDateToInpart"].Value == null);}
		}
		public Boolean StatusPart {
			get { return (m_Attributes["StatusPart"].Value == null);}
		}
		public Boolean TotCode {
			get { return (m_Attributes["TotCode"].Value == null);}
		}
		public Boolean UnitPrice {
			get { return (m_Attributes["UnitPrice"].Value == null);}
		}
		public Boolean UsedParts {
			get { return (m_Attributes["UsedParts"].Value == null);}
		}
		public Boolean VariantSGN {
			get { return (m_Attributes["VariantSGN"].Value == null);}
		}
		/// <summary>
		/// The key and the property both start in lowercase. The lookup uses the literal exactly as
		/// written here.
		/// </summary>
		public Boolean vipVehicle {
			get { return (m_Attributes["vipVehicle"].Value == null);}
		}
		/// <summary>
		/// This class asks for "Wan", while ValidPartQueueHistoryIsNull and ValidPartQueueIsNull
		/// ask for "WAN". Each class uses its own spelling as written.
		/// </summary>
		public Boolean Wan {
			get { return (m_Attributes["Wan"].Value == null);}
		}
	}


	/// <summary>
	/// Explicit values pin each member's integer, so adding or reordering members keeps existing
	/// numbers. Active is 0, the default value of a fresh StatusPartEnum field.
	/// </summary>
	[Serializable()]
	public enum StatusPartEnum
	{
	    Active = 0,
		CanceledQuotation = 1,
		CanceledOrder = 2,
		Returned = 3,
		Removed = 4,
		RemovedMod = 5,
		RemovedVer = 6,
		ChangeOp = 7,
		RemovedParent = 8,
		/// <summary>
		/// ChangeMut is the highest value, 9. Casting an integer outside 0 to 9 still compiles and
		/// yields an unnamed value.
		/// </summary>
		ChangeMut = 9
	}
	/// <summary>
	/// New is 0, so an uninitialized ReportStatusEnum reads as New. Processing is 2 and Processed
	/// is 1, so the numbers do not follow the order New, Processing, Processed. Comparing them with
	/// &lt; or &gt; therefore does not track progress.
	/// </summary>
	[Serializable()]
	public enum ReportStatusEnum
	{
		New = 0,
		Processed = 1,
		Processing = 2,
		Error = 3
	}
	/// <summary>
	/// SequenceDefault, which is 0, is what a default SequenceTypeEnum holds. SuppliedParts is the
	/// only other named value.
	/// </summary>
	[Serializable()]
	public enum SequenceTypeEnum
	{
		SequenceDefault = 0,
		SuppliedParts = 1
	}
}
