/*
 * Holds a detached, serializable snapshot of a ValidPart's values, with one private field per
 * property. The constructor reads the values in from a source ValidPart, and CopyBack writes them
 * out to a target ValidPart. The constructor copies a value only when the source's IsNull flag for
 * that property is false, so a null source value leaves the field at its type default. CopyBack
 * then writes every field unconditionally, so after a round trip those nulls arrive on the target
 * as null strings, zero numbers, false flags or zero-valued enums. The identifier is read from the
 * source's OBID but written to the target's OID.OBID. Between the two steps, callers can read or
 * change any value through the plain get and set properties.
 */
using System;

using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
/// <summary>
/// Data holder class of ValidPart.
/// </summary>
[Serializable]
public class ValidPartDataObject  
{
	#region Constructors

	// ****************************************************************
	// Constructor - create a new instance of the
	// Garvidor.Enterprise.Entities.ValidPartDataObject class
	// based on the supplied Garvidor.Enterprise.Entities.ValidPart instance
	// ***************************************************************

	/// <summary>
	/// Creates a new instance of <c>Garvidor.Enterprise.Entities.ValidPartDataObject</c> 
	/// with the data copied from the supplied object.
	/// </summary>
	/// <param name="copyFrom">
	/// Object of type <c>Garvidor.Enterprise.Entities.ValidPart</c> to copy
	/// data from.
	/// </param>
	public ValidPartDataObject(ValidPart copyFrom)
	{
	    // The identifier is taken without an IsNull check, so it is copied even when it is
	    // Guid.Empty.
	    m_OBID = copyFrom.OBID;
		// Each guarded line follows one pattern: when IsNull reports the property as null, the
		// assignment is skipped and the field keeps its current value, which for a new instance is
		// its type default. For example, if IsNull.Amount is true, m_Amount stays
		// default(Currency), and CopyBack later writes that default into the target's Amount.
		if(!copyFrom.IsNull.Amount)m_Amount = copyFrom.Amount;
		if(!copyFrom.IsNull.AmountBINP)m_AmountBINP = copyFrom.AmountBINP;
		if(!copyFrom.IsNull.AmountIndicator)m_AmountIndicator = copyFrom.AmountIndicator;
		if(!copyFrom.IsNull.AmountInpart)m_AmountInpart = copyFrom.AmountInpart;
		if(!copyFrom.IsNull.AmtIndicatorBINP)m_AmtIndicatorBINP = copyFrom.AmtIndicatorBINP;
		if(!copyFrom.IsNull.BettermentDeductionPcnt)m_BettermentDeductionPcnt = copyFrom.BettermentDeductionPcnt;
		if(!copyFrom.IsNull.ChangeAmount)m_ChangeAmount = copyFrom.ChangeAmount;
		if(!copyFrom.IsNull.CompanyType)m_CompanyType = copyFrom.CompanyType;
		if(!copyFrom.IsNull.DeprecAmount)m_DeprecAmount = copyFrom.DeprecAmount;
		if(!copyFrom.IsNull.DeprecVsInpartAmt)m_DeprecVsInpartAmt = copyFrom.DeprecVsInpartAmt;
		if(!copyFrom.IsNull.DescriptionText)m_DescriptionText = copyFrom.DescriptionText;
		// A null exchange rate leaves 0.0 in m_ExchangeRateVp, and CopyBack passes that on as a
		// rate of zero.
		if(!copyFrom.IsNull.ExchangeRateVp)m_ExchangeRateVp = copyFrom.ExchangeRateVp;
		if(!copyFrom.IsNull.FamilySGN)m_FamilySGN = copyFrom.FamilySGN;
		if(!copyFrom.IsNull.GroupSGN)m_GroupSGN = copyFrom.GroupSGN;
		if(!copyFrom.IsNull.InpartDiscount)m_InpartDiscount = copyFrom.InpartDiscount;
		if(!copyFrom.IsNull.InpartGuidNumber)m_InpartGuidNumber = copyFrom.InpartGuidNumber;
		// For an int such as InpartStatus, a null source and a real value of 0 end up the same
		// once copied, since both leave m_InpartStatus at 0.
		if(!copyFrom.IsNull.InpartStatus)m_InpartStatus = copyFrom.InpartStatus;
		if(!copyFrom.IsNull.InpartStatusDsc)m_InpartStatusDsc = copyFrom.InpartStatusDsc;
		if(!copyFrom.IsNull.IsCalmeZa)m_IsCalmeZa = copyFrom.IsCalmeZa;
		if(!copyFrom.IsNull.IsInpart)m_IsInpart = copyFrom.IsInpart;
		if(!copyFrom.IsNull.MaterialType)m_MaterialType = copyFrom.MaterialType;
		if(!copyFrom.IsNull.NewPartType)m_NewPartType = copyFrom.NewPartType;
		if(!copyFrom.IsNull.OemAmt)m_OemAmt = copyFrom.OemAmt;
		if(!copyFrom.IsNull.PartNumber)m_PartNumber = copyFrom.PartNumber;
		if(!copyFrom.IsNull.PartType)m_PartType = copyFrom.PartType;
		if(!copyFrom.IsNull.PartVoucherPaid)m_PartVoucherPaid = copyFrom.PartVoucherPaid;
		if(!copyFrom.IsNull.PosIdSGN)m_PosIdSGN = copyFrom.PosIdSGN;
		if(!copyFrom.IsNull.PublicPrice)m_PublicPrice = copyFrom.PublicPrice;
		if(!copyFrom.IsNull.Reference)m_Reference = copyFrom.Reference;
		if(!copyFrom.IsNull.ReturnedPart)m_ReturnedPart = copyFrom.ReturnedPart;
		// When the date is null, m_SendDateToInpart stays at DateTime.MinValue, the default for
		// DateTime.
		if(!copyFrom.IsNull.SendDateToInpart)m_SendDateToInpart = copyFrom.SendDateToInpart;
		if(!copyFrom.IsNull.TextNumSGN)m_TextNumSGN = copyFrom.TextNumSGN;
		if(!copyFrom.IsNull.TotCode)m_TotCode = copyFrom.TotCode;
		if(!copyFrom.IsNull.UsedParts)m_UsedParts = copyFrom.UsedParts;
		if(!copyFrom.IsNull.UserAmount)m_UserAmount = copyFrom.UserAmount;
		if(!copyFrom.IsNull.VariantSGN)m_VariantSGN = copyFrom.VariantSGN;
		if(!copyFrom.IsNull.vipVehicle)m_vipVehicle = copyFrom.vipVehicle;
		m_OBID = copyFrom.OBID;
		// GuideNumber and ReferenceSequence are ints, so a null source leaves 0 here, the same
		// result as a stored zero.
		if(!copyFrom.IsNull.GuideNumber)this.m_GuideNumber = copyFrom.GuideNumber;
		if(!copyFrom.IsNull.ReferenceSequence)this.m_ReferenceSequence = copyFrom.ReferenceSequence;
		if(!copyFrom.IsNull.RepairMethod)this.m_RepairMethod = copyFrom.RepairMethod;
	}

	

	/// <summary>
	/// Creates a new instance of <c>Garvidor.Enterprise.Entities.ValidPartDataObject</c> 
	/// </summary>
	public ValidPartDataObject()
	{
	}
	#endregion

	#region Methods

	/// <summary>
	/// Copies the data from this object to the supplied object.
	/// </summary>
	/// <param name="copyTo">
	/// Object of type <c>Garvidor.Enterprise.Entities.ValidPart</c> to copy
	/// data to.
	/// </param>
	public void CopyBack(ValidPart copyTo)
	{
	    // The identifier is written through copyTo.OID rather than an OBID property on the target,
	    // so that object must exist before CopyBack is called.
	    copyTo.OID.OBID = m_OBID;
	    
		// Every assignment below runs without any IsNull check, and no IsNull flag is set here.
		// Fields that the constructor skipped, or that a parameterless instance never set,
		// therefore overwrite the target with defaults. For example, a DescriptionText left null
		// becomes null on the target, and an unset UserAmount becomes 0.0.
		copyTo.Amount = m_Amount;
		copyTo.AmountBINP = m_AmountBINP;
		copyTo.AmountIndicator = m_AmountIndicator;
		copyTo.AmountInpart = m_AmountInpart;
		copyTo.AmtIndicatorBINP = m_AmtIndicatorBINP;
		copyTo.BettermentDeductionPcnt = m_BettermentDeductionPcnt;
		copyTo.ChangeAmount = m_ChangeAmount;
		copyTo.CompanyType = m_CompanyType;
		copyTo.DeprecAmount = m_DeprecAmount;
		copyTo.DeprecVsInpartAmt = m_DeprecVsInpartAmt;
		copyTo.DescriptionText = m_DescriptionText;
		copyTo.ExchangeRateVp = m_ExchangeRateVp;
		copyTo.FamilySGN = m_FamilySGN;
		copyTo.GroupSGN = m_GroupSGN;
		copyTo.InpartDiscount = m_InpartDiscount;
		copyTo.InpartGuidNumber = m_InpartGuidNumber;
		copyTo.InpartStatus = m_InpartStatus;
		copyTo.InpartStatusDsc = m_InpartStatusDsc;
		copyTo.IsCalmeZa = m_IsCalmeZa;
		copyTo.IsInpart = m_IsInpart;
		// An enum field that was never assigned holds the enum's zero value, and that value is
		// written to the target even if the enum defines no member for 0.
		copyTo.MaterialType = m_MaterialType;
		copyTo.NewPartType = m_NewPartType;
		copyTo.OemAmt = m_OemAmt;
		copyTo.PartNumber = m_PartNumber;
		copyTo.PartType = m_PartType;
		copyTo.PartVoucherPaid = m_PartVoucherPaid;
		copyTo.PosIdSGN = m_PosIdSGN;
		copyTo.PublicPrice = m_PublicPrice;
		copyTo.Reference = m_Reference;
		copyTo.ReturnedPart = m_ReturnedPart;
		// A date that was never set goes out as DateTime.MinValue.
		copyTo.SendDateToInpart = m_SendDateToInpart;
		copyTo.TextNumSGN = m_TextNumSGN;
		copyTo.TotCode = m_TotCode;
		copyTo.UsedParts = m_UsedParts;
		copyTo.UserAmount = m_UserAmount;
		copyTo.VariantSGN = m_VariantSGN;
		copyTo.vipVehicle = m_vipVehicle;
		copyTo.OID.OBID = m_OBID;
		copyTo.GuideNumber = this.m_GuideNumber;
		copyTo.ReferenceSequence = this.m_ReferenceSequence;
		copyTo.RepairMethod = this.m_RepairMethod;
	
	}

	#endregion

	#region Properties

	/// <summary>
	/// Each property below is a plain wrapper over its field, with no validation, null handling or
	/// change notification. Values set through these properties reach a ValidPart only when
	/// CopyBack is called.
	/// </summary>
	public Currency Amount
	{
		get
		{
			return m_Amount;
		}
		set
		{
			m_Amount = value;
		}
	}

	public Currency AmountBINP
	{
		get
		{
			return m_AmountBINP;
		}
		set
		{
			m_AmountBINP = value;
		}
	}

	/// <summary>
	/// String properties accept null and empty alike, and null is what a skipped source value
	/// leaves behind.
	/// </summary>
	public string AmountIndicator
	{
		get
		{
			return m_AmountIndicator;
		}
		set
		{
			m_AmountIndicator = value;
		}
	}

	public Currency AmountInpart
	{
		get
		{
			return m_AmountInpart;
		}
		set
		{
			m_AmountInpart = value;
		}
	}

	public string AmtIndicatorBINP
	{
		get
		{
			return m_AmtIndicatorBINP;
		}
		set
		{
			m_AmtIndicatorBINP = value;
		}
	}

	/// <summary>
	/// No range is enforced, so any int, including negatives or values above 100, is stored and
	/// copied back as given.
	/// </summary>
	public int BettermentDeductionPcnt
	{
		get
		{
			return m_BettermentDeductionPcnt;
		}
		set
		{
			m_BettermentDeductionPcnt = value;
		}
	}

	public Currency ChangeAmount
	{
		get
		{
			return m_ChangeAmount;
		}
		set
		{
			m_ChangeAmount = value;
		}
	}

	public CompanyTypeEnum CompanyType
	{
		get
		{
			return m_CompanyType;
		}
		set
		{
			m_CompanyType = value;
		}
	}

	public double DeprecAmount
	{
		get
		{
			return m_DeprecAmount;
		}
		set
		{
			m_DeprecAmount = value;
		}
	}

	public double DeprecVsInpartAmt
	{
		get
		{
			return m_DeprecVsInpartAmt;
		}
		set
		{
			m_DeprecVsInpartAmt = value;
		}
	}

	public string DescriptionText
	{
		get
		{
			return m_DescriptionText;
		}
		set
		{
			m_DescriptionText = value;
		}
	}

	public double ExchangeRateVp
	{
		get
		{
			return m_ExchangeRateVp;
		}
		set
		{
			m_ExchangeRateVp = value;
		}
	}

	public string FamilySGN
	{
		get
		{
			return m_FamilySGN;
		}
		set
		{
			m_FamilySGN = value;
		}
	}

	public string GroupSGN
	{
		get
		{
			return m_GroupSGN;
		}
		set
		{
			m_GroupSGN = value;
		}
	}

	public Currency InpartDiscount
	{
		get
		{
			return m_InpartDiscount;
		}
		set
		{
			m_InpartDiscount = value;
		}
	}

	public string InpartGuidNumber
	{
		get
		{
			return m_InpartGuidNumber;
		}
		set
		{
			m_InpartGuidNumber = value;
		}
	}

	public int InpartStatus
	{
		get
		{
			return m_InpartStatus;
		}
		set
		{
			m_InpartStatus = value;
		}
	}

	public string InpartStatusDsc
	{
		get
		{
			return m_InpartStatusDsc;
		}
		set
		{
			m_InpartStatusDsc = value;
		}
	}

	/// <summary>
	/// Bool properties cannot show null, so false here may come from either a false or a null
	/// source value.
	/// </summary>
	public bool IsCalmeZa
	{
		get
		{
			return m_IsCalmeZa;
		}
		set
		{
			m_IsCalmeZa = value;
		}
	}

	public bool IsInpart
	{
		get
		{
			return m_IsInpart;
		}
		set
		{
			m_IsInpart = value;
		}
	}

	public MaterialTypeEnum MaterialType
	{
		get
		{
			return m_MaterialType;
		}
		set
		{
			m_MaterialType = value;
		}
	}

	public NewPartTypeEnum NewPartType
	{
		get
		{
			return m_NewPartType;
		}
		set
		{
			m_NewPartType = value;
		}
	}

	public Currency OemAmt
	{
		get
		{
			return m_OemAmt;
		}
		set
		{
			m_OemAmt = value;
		}
	}

	public string PartNumber
	{
		get
		{
			return m_PartNumber;
		}
		set
		{
			m_PartNumber = value;
		}
	}

	public PartTypeEnum PartType
	{
		get
		{
			return m_PartType;
		}
		set
		{
			m_PartType = value;
		}
	}

	public bool PartVoucherPaid
	{
		get
		{
			return m_PartVoucherPaid;
		}
		set
		{
			m_PartVoucherPaid = value;
		}
	}

	public string PosIdSGN
	{
		get
		{
			return m_PosIdSGN;
		}
		set
		{
			m_PosIdSGN = value;
		}
	}

	public Currency PublicPrice
	{
		get
		{
			return m_PublicPrice;
		}
		set
		{
			m_PublicPrice = value;
		}
	}

	public string Reference
	{
		get
		{
			return m_Reference;
		}
		set
		{
			m_Reference = value;
		}
	}

	public string ReturnedPart
	{
		get
		{
			return m_ReturnedPart;
		}
		set
		{
			m_ReturnedPart = value;
		}
	}

	public DateTime SendDateToInpart
	{
		get
		{
			return m_SendDateToInpart;
		}
		set
		{
			m_SendDateToInpart = value;
		}
	}

	public string TextNumSGN
	{
		get
		{
			return m_TextNumSGN;
		}
		set
		{
			m_TextNumSGN = value;
		}
	}

	public string TotCode
	{
		get
		{
			return m_TotCode;
		}
		set
		{
			m_TotCode = value;
		}
	}

	public bool UsedParts
	{
		get
		{
			return m_UsedParts;
		}
		set
		{
			m_UsedParts = value;
		}
	}

	public double UserAmount
	{
		get
		{
			return m_UserAmount;
		}
		set
		{
			m_UserAmount = value;
		}
	}

	public string VariantSGN
	{
		get
		{
			return m_VariantSGN;
		}
		set
		{
			m_VariantSGN = value;
		}
	}

	public bool vipVehicle
	{
		get
		{
			return m_vipVehicle;
		}
		set
		{
			m_vipVehicle = value;
		}
	}

	/// <summary>
	/// Setting OBID changes the identifier that CopyBack writes into the target's OID.OBID, and no
	/// IsNull flag guards it in either direction.
	/// </summary>
	public Guid OBID
	{
		get
		{
			return m_OBID;
		}
		set
		{
			m_OBID = value;
		}
	}

	public int GuideNumber
	{
		get
		{
			return this.m_GuideNumber;
		}
		set
		{
			this.m_GuideNumber = value;
		}
	}

	public int ReferenceSequence
	{
		get
		{
			return this.m_ReferenceSequence;
		}
		set
		{
			this.m_ReferenceSequence = value;
		}
	}

	/// <summary>
	/// A RepairMethod that was null on the source comes back as the zero value of RepairMethodEnum.
	/// </summary>
	public RepairMethodEnum RepairMethod
	{
		get
		{
			return this.m_RepairMethod;
		}
		set
		{
			this.m_RepairMethod = value;
		}
	}

	#endregion

	#region Private variables

	/// <summary>
	/// m_OBID starts as Guid.Empty, so an instance built with the parameterless constructor writes
	/// an empty identifier to OID.OBID unless OBID is set first.
	/// </summary>
	private Guid m_OBID = Guid.Empty;
	/// <summary>
	/// The remaining fields have no initializers: strings start as null, numbers as 0, bools as
	/// false, enums as their zero value, DateTime as MinValue and Currency as its default. These
	/// are the values CopyBack writes for anything that was neither copied in nor set.
	/// </summary>
	private Currency m_Amount;
	private Currency m_AmountBINP;
	private string m_AmountIndicator;
	private Currency m_AmountInpart;
	private string m_AmtIndicatorBINP;
	private int m_BettermentDeductionPcnt;
	private Currency m_ChangeAmount;
	private CompanyTypeEnum m_CompanyType;
	private double m_DeprecAmount;
	private double m_DeprecVsInpartAmt;
	private string m_DescriptionText;
	private double m_ExchangeRateVp;
	private string m_FamilySGN;
	private string m_GroupSGN;
	private Currency m_InpartDiscount;
	private string m_InpartGuidNumber;
	private int m_InpartStatus;
	private string m_InpartStatusDsc;
	private bool m_IsCalmeZa;
	private bool m_IsInpart;
	private MaterialTypeEnum m_MaterialType;
	private NewPartTypeEnum m_NewPartType;
	private Currency m_OemAmt;
	private string m_PartNumber;
	private PartTypeEnum m_PartType;
	private bool m_PartVoucherPaid;
	private string m_PosIdSGN;
	private Currency m_PublicPrice;
	private string m_Reference;
	private string m_ReturnedPart;
	private DateTime m_SendDateToInpart;
	private string m_TextNumSGN;
	private string m_TotCode;
	private bool m_UsedParts;
	private double m_UserAmount;
	private string m_VariantSGN;
	private bool m_vipVehicle;
	private int m_GuideNumber;
	private int m_ReferenceSequence;
	private RepairMethodEnum m_RepairMethod;

	#endregion

}// class ValidPartDataObject
}// namespace Garvidor.Enterprise.Entities
