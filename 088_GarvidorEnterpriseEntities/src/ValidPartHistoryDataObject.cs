namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	/// <summary>
	/// This is the DataObject class for the ValidPartHistory persistent entity.
	///
	///	Instances of this class should be used whenever you wish to make ValidPartHistory
	///	serializable. This also facilitates asynchrounous messaging.
	/// </summary>
	[Serializable()]
	public class ValidPartHistoryDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;
		private string m_AlternativePartNumber;
		private Currency m_Amount;
		private Currency m_AmountBINP;
		private string m_AmountIndicator;
		private Currency m_AmountInpart;
		private string m_AmtIndicatorBINP;
		private int m_BranchId;
		private CompanyTypeEnum m_CompanyType;
		private DateTime m_CreatedDate;
		private string m_DescriptionText;
		private string m_FamilySGN;
		private string m_GroupSGN;
		private int m_GuideNumber;
		private string m_InpartGuidNumber;
		private int m_InpartStatus;
		private string m_InpartStatusDsc;
		private MaterialTypeEnum m_MaterialType;
		private DateTime m_Modified;
		private string m_MutationCodes;
		private NewPartTypeEnum m_NewPartType;
		private Currency m_OemAmt;
		private int m_OperationType;
		private string m_PartNumber;
		private System.Guid m_PartSupplier_FK;
		private PartTypeEnum m_PartType;
		private bool m_PartVoucherPaid;
		private Currency m_PublicPrice;
		private int m_Quantity;
		private string m_Reference;
		private RepairMethodEnum m_RepairMethod;
		private DateTime m_SendDateToInpart;
		private StatusPartEnum m_StatusPart;
		private string m_TotCode;
		private double m_UnitPrice;
		private bool m_UsedParts;
		private string m_VariantSGN;
		private bool m_vipVehicle;
		private string m_Wan;

		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Initialises a new ValidPartHistoryDataObject, prefilling the
		/// attributes with data from the supplied ValidPartHistory.
		/// </summary>
		/// <param name="copyFrom">The ValidPartHistory object from which to prefill the attributes.</param>
		public ValidPartHistoryDataObject( ValidPartHistory copyFrom )
		{
			m_OBID = copyFrom.OBID;
			if ( !copyFrom.IsNull.BranchId ) m_BranchId = copyFrom.BranchId;
			if ( !copyFrom.IsNull.Wan ) m_Wan = copyFrom.Wan;
			if ( !copyFrom.IsNull.GuideNumber ) m_GuideNumber = copyFrom.GuideNumber;
			if ( !copyFrom.IsNull.PartNumber ) m_PartNumber = copyFrom.PartNumber;
			if ( !copyFrom.IsNull.AlternativePartNumber ) m_AlternativePartNumber = copyFrom.AlternativePartNumber;
			if ( !copyFrom.IsNull.DescriptionText ) m_DescriptionText = copyFrom.DescriptionText;
			if ( !copyFrom.IsNull.RepairMethod ) m_RepairMethod = copyFrom.RepairMethod;
			if ( !copyFrom.IsNull.Amount ) m_Amount = copyFrom.Amount;
			if ( !copyFrom.IsNull.AmountIndicator ) m_AmountIndicator = copyFrom.AmountIndicator;
			if ( !copyFrom.IsNull.AmtIndicatorBINP ) m_AmtIndicatorBINP = copyFrom.AmtIndicatorBINP;
			if ( !copyFrom.IsNull.AmountBINP ) m_AmountBINP = copyFrom.AmountBINP;
			if ( !copyFrom.IsNull.OemAmt ) m_OemAmt = copyFrom.OemAmt;
			if ( !copyFrom.IsNull.PublicPrice ) m_PublicPrice = copyFrom.PublicPrice;
			if ( !copyFrom.IsNull.AmountInpart ) m_AmountInpart = copyFrom.AmountInpart;
			if ( !copyFrom.IsNull.GroupSGN ) m_GroupSGN = copyFrom.GroupSGN;
			if ( !copyFrom.IsNull.FamilySGN ) m_FamilySGN = copyFrom.FamilySGN;
			if ( !copyFrom.IsNull.VariantSGN ) m_VariantSGN = copyFrom.VariantSGN;
			if ( !copyFrom.IsNull.Reference ) m_Reference = copyFrom.Reference;
			if ( !copyFrom.IsNull.InpartGuidNumber ) m_InpartGuidNumber = copyFrom.InpartGuidNumber;
			if ( !copyFrom.IsNull.InpartStatus ) m_InpartStatus = copyFrom.InpartStatus;
			if ( !copyFrom.IsNull.InpartStatusDsc ) m_InpartStatusDsc = copyFrom.InpartStatusDsc;
			if ( !copyFrom.IsNull.CompanyType ) m_CompanyType = copyFrom.CompanyType;
			if ( !copyFrom.IsNull.MaterialType ) m_MaterialType = copyFrom.MaterialType;
			if ( !copyFrom.IsNull.NewPartType ) m_NewPartType = copyFrom.NewPartType;
			if ( !copyFrom.IsNull.PartType ) m_PartType = copyFrom.PartType;
			if ( !copyFrom.IsNull.PartVoucherPaid ) m_PartVoucherPaid = copyFrom.PartVoucherPaid;
			if ( !copyFrom.IsNull.PartSupplier_FK ) m_PartSupplier_FK = copyFrom.PartSupplier_FK;
			if ( !copyFrom.IsNull.SendDateToInpart ) m_SendDateToInpart = copyFrom.SendDateToInpart;
			if ( !copyFrom.IsNull.TotCode ) m_TotCode = copyFrom.TotCode;
			if ( !copyFrom.IsNull.UsedParts ) m_UsedParts = copyFrom.UsedParts;
			if ( !copyFrom.IsNull.vipVehicle ) m_vipVehicle = copyFrom.vipVehicle;
			if ( !copyFrom.IsNull.CreatedDate ) m_CreatedDate = copyFrom.CreatedDate;
			if ( !copyFrom.IsNull.Modified ) m_Modified = copyFrom.Modified;
			if ( !copyFrom.IsNull.OperationType ) m_OperationType = copyFrom.OperationType;
			if ( !copyFrom.IsNull.MutationCodes ) m_MutationCodes = copyFrom.MutationCodes;
			if ( !copyFrom.IsNull.StatusPart ) m_StatusPart = copyFrom.StatusPart;
			if ( !copyFrom.IsNull.Quantity ) m_Quantity = copyFrom.Quantity;
			if ( !copyFrom.IsNull.UnitPrice ) m_UnitPrice = copyFrom.UnitPrice;
		}

		/// <summary>
		/// Initialises a new instance of the ValidPartHistoryDataObject class, with
		/// default attribute values.
		/// </summary>
		public ValidPartHistoryDataObject()
		{
		}

		/// <summary>
		/// Copies the attributes of this ValidPartHistoryDataObject
		/// into the supplied ValidPartHistory.
		/// </summary>
		/// <param name="copyTo">The ValidPartHistory to copy this data object into</param>
		public void CopyBack( ValidPartHistory copyTo )
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.BranchId = m_BranchId;
			copyTo.Wan = m_Wan;
			copyTo.GuideNumber = m_GuideNumber;
			copyTo.PartNumber = m_PartNumber;
			copyTo.AlternativePartNumber = m_AlternativePartNumber;
			copyTo.DescriptionText = m_DescriptionText;
			copyTo.RepairMethod = m_RepairMethod;
			copyTo.Amount = m_Amount;
			copyTo.AmountIndicator = m_AmountIndicator;
			copyTo.AmtIndicatorBINP = m_AmtIndicatorBINP;
			copyTo.AmountBINP = m_AmountBINP;
			copyTo.OemAmt = m_OemAmt;
			copyTo.PublicPrice = m_PublicPrice;
			copyTo.AmountInpart = m_AmountInpart;
			copyTo.GroupSGN = m_GroupSGN;
			copyTo.FamilySGN = m_FamilySGN;
			copyTo.VariantSGN = m_VariantSGN;
			copyTo.Reference = m_Reference;
			copyTo.InpartGuidNumber = m_InpartGuidNumber;
			copyTo.InpartStatus = m_InpartStatus;
			copyTo.InpartStatusDsc = m_InpartStatusDsc;
			copyTo.CompanyType = m_CompanyType;
			copyTo.MaterialType = m_MaterialType;
			copyTo.NewPartType = m_NewPartType;
			copyTo.PartType = m_PartType;
			copyTo.PartVoucherPaid = m_PartVoucherPaid;
			copyTo.PartSupplier_FK = m_PartSupplier_FK;
			copyTo.SendDateToInpart = m_SendDateToInpart;
			copyTo.TotCode = m_TotCode;
			copyTo.UsedParts = m_UsedParts;
			copyTo.vipVehicle = m_vipVehicle;
			copyTo.CreatedDate = m_CreatedDate;
			copyTo.Modified = m_Modified;
			copyTo.OperationType = m_OperationType;
			copyTo.MutationCodes = m_MutationCodes;
			copyTo.StatusPart = m_StatusPart;
			copyTo.Quantity = m_Quantity;
			copyTo.UnitPrice = m_UnitPrice;
		}

		/// <summary>
		/// Provides access to the AlternativePartNumber attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public String AlternativePartNumber
		{
			get { return m_AlternativePartNumber; }
			set { m_AlternativePartNumber = value; }
		}

		/// <summary>
		/// Provides access to the Amount attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public Currency Amount
		{
			get { return m_Amount; }
			set { m_Amount = value; }
		}

		/// <summary>
		/// Provides access to the AmountBINP attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public Currency AmountBINP
		{
			get { return m_AmountBINP; }
			set { m_AmountBINP = value; }
		}

		/// <summary>
		/// Provides access to the AmountIndicator attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public String AmountIndicator
		{
			get { return m_AmountIndicator; }
			set { m_AmountIndicator = value; }
		}

		/// <summary>
		/// Provides access to the AmountInpart attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public Currency AmountInpart
		{
			get { return m_AmountInpart; }
			set { m_AmountInpart = value; }
		}

		/// <summary>
		/// Provides access to the AmtIndicatorBINP attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public String AmtIndicatorBINP
		{
			get { return m_AmtIndicatorBINP; }
			set { m_AmtIndicatorBINP = value; }
		}

		/// <summary>
		/// Provides access to the BranchId attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public int BranchId
		{
			get { return m_BranchId; }
			set { m_BranchId = value; }
		}

		/// <summary>
		/// Provides access to the CompanyType attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public CompanyTypeEnum CompanyType
		{
			get { return m_CompanyType; }
			set { m_CompanyType = value; }
		}

		/// <summary>
		/// Provides access to the CreatedDate attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public DateTime CreatedDate
		{
			get { return m_CreatedDate; }
			set { m_CreatedDate = value; }
		}

		/// <summary>
		/// Provides access to the DescriptionText attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public String DescriptionText
		{
			get { return m_DescriptionText; }
			set { m_DescriptionText = value; }
		}

		/// <summary>
		/// Provides access to the FamilySGN attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public String FamilySGN
		{
			get { return m_FamilySGN; }
			set { m_FamilySGN = value; }
		}

		/// <summary>
		/// Provides access to the GroupSGN attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public String GroupSGN
		{
			get { return m_GroupSGN; }
			set { m_GroupSGN = value; }
		}

		/// <summary>
		/// Provides access to the GuideNumber attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public int GuideNumber
		{
			get { return m_GuideNumber; }
			set { m_GuideNumber = value; }
		}

		/// <summary>
		/// Provides access to the InpartGuidNumber attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public String InpartGuidNumber
		{
			get { return m_InpartGuidNumber; }
			set { m_InpartGuidNumber = value; }
		}

		/// <summary>
		/// Provides access to the InpartStatus attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public int InpartStatus
		{
			get { return m_InpartStatus; }
			set { m_InpartStatus = value; }
		}

		/// <summary>
		/// Provides access to the InpartStatusDsc attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public String InpartStatusDsc
		{
			get { return m_InpartStatusDsc; }
			set { m_InpartStatusDsc = value; }
		}

		/// <summary>
		/// Provides access to the MaterialType attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public MaterialTypeEnum MaterialType
		{
			get { return m_MaterialType; }
			set { m_MaterialType = value; }
		}

		/// <summary>
		/// Provides access to the Modified attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public DateTime Modified
		{
			get { return m_Modified; }
			set { m_Modified = value; }
		}

		/// <summary>
		/// Provides access to the MutationCodes attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public String MutationCodes
		{
			get { return m_MutationCodes; }
			set { m_MutationCodes = value; }
		}

		/// <summary>
		/// Provides access to the NewPartType attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public NewPartTypeEnum NewPartType
		{
			get { return m_NewPartType; }
			set { m_NewPartType = value; }
		}

		/// <summary>
		/// Provides access to the OemAmt attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public Currency OemAmt
		{
			get { return m_OemAmt; }
			set { m_OemAmt = value; }
		}

		/// <summary>
		/// Provides access to the OperationType attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public int OperationType
		{
			get { return m_OperationType; }
			set { m_OperationType = value; }
		}

		/// <summary>
		/// Provides access to the PartNumber attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public String PartNumber
		{
			get { return m_PartNumber; }
			set { m_PartNumber = value; }
		}

		/// <summary>
		/// Provides access to the PartSupplier_FK attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public System.Guid PartSupplier_FK
		{
			get { return m_PartSupplier_FK; }
			set { m_PartSupplier_FK = value; }
		}

		/// <summary>
		/// Provides access to the PartType attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public PartTypeEnum PartType
		{
			get { return m_PartType; }
			set { m_PartType = value; }
		}

		/// <summary>
		/// Provides access to the PartVoucherPaid attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public bool PartVoucherPaid
		{
			get { return m_PartVoucherPaid; }
			set { m_PartVoucherPaid = value; }
		}

		/// <summary>
		/// Provides access to the PublicPrice attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public Currency PublicPrice
		{
			get { return m_PublicPrice; }
			set { m_PublicPrice = value; }
		}

		/// <summary>
		/// Provides access to the Quantity attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public int Quantity
		{
			get { return m_Quantity; }
			set { m_Quantity = value; }
		}

		/// <summary>
		/// Provides access to the Reference attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public String Reference
		{
			get { return m_Reference; }
			set { m_Reference = value; }
		}

		/// <summary>
		/// Provides access to the RepairMethod attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public RepairMethodEnum RepairMethod
		{
			get { return m_RepairMethod; }
			set { m_RepairMethod = value; }
		}

		/// <summary>
		/// Provides access to the SendDateToInpart attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public DateTime SendDateToInpart
		{
			get { return m_SendDateToInpart; }
			set { m_SendDateToInpart = value; }
		}

		/// <summary>
		/// Provides access to the StatusPart attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public StatusPartEnum StatusPart
		{
			get { return m_StatusPart; }
			set { m_StatusPart = value; }
		}

		/// <summary>
		/// Provides access to the TotCode attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public String TotCode
		{
			get { return m_TotCode; }
			set { m_TotCode = value; }
		}

		/// <summary>
		/// Provides access to the UnitPrice attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public double UnitPrice
		{
			get { return m_UnitPrice; }
			set { m_UnitPrice = value; }
		}

		/// <summary>
		/// Provides access to the UsedParts attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public bool UsedParts
		{
			get { return m_UsedParts; }
			set { m_UsedParts = value; }
		}

		/// <summary>
		/// Provides access to the VariantSGN attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public String VariantSGN
		{
			get { return m_VariantSGN; }
			set { m_VariantSGN = value; }
		}

		/// <summary>
		/// Provides access to the vipVehicle attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public bool vipVehicle
		{
			get { return m_vipVehicle; }
			set { m_vipVehicle = value; }
		}

		/// <summary>
		/// Provides access to the Wan attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public String Wan
		{
			get { return m_Wan; }
			set { m_Wan = value; }
		}
	}
}
