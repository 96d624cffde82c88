/*
 * Carries a serializable snapshot of a Valuation entity's data: guide prices, adjustments, edition
 * details, vehicle make and model, and the OBID identifier. The copying constructor always takes
 * OBID. Every other value is pulled across only when the source's IsNull flag for that property is
 * false; otherwise the field keeps its type default. CopyBack pushes every field onto a target
 * Valuation without checking any null flag, and writes the identifier through the target's OID.
 * The properties simply pass through to their backing fields, so callers may edit the snapshot
 * freely between the two copies.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Every property just wraps a private field, so serialization captures exactly the field
	/// values below, with no computed state.
	/// </summary>
	[Serializable]
	public class ValuationDataObject
	{
		/// <summary>
		/// Held as a string, as received from Valuation; nothing here parses it or checks that it
		/// is a number, and it stays null when the source flags it null.
		/// </summary>
		private string m_AdjustmentPercent;

		public string AdjustmentPercent
		{
			get { return m_AdjustmentPercent; }
			set { m_AdjustmentPercent = value; }
		}

		/// <summary>
		/// The Currency-typed fields are copied by plain assignment in both directions; this class
		/// does no arithmetic or rounding with them.
		/// </summary>
		private Currency m_BasePrice;

		public Currency BasePrice
		{
			get { return m_BasePrice; }
			set { m_BasePrice = value; }
		}

		private Currency m_BottomPrice;

		public Currency BottomPrice
		{
			get { return m_BottomPrice; }
			set { m_BottomPrice = value; }
		}

		private Currency m_ConditionAdjustment;

		public Currency ConditionAdjustment
		{
			get { return m_ConditionAdjustment; }
			set { m_ConditionAdjustment = value; }
		}

		/// <summary>
		/// EditionMonth and EditionYear are unchecked ints; a null source value leaves them at 0,
		/// and CopyBack then writes that 0 out.
		/// </summary>
		private int m_EditionMonth;

		public int EditionMonth
		{
			get { return m_EditionMonth; }
			set { m_EditionMonth = value; }
		}

		private int m_EditionYear;

		public int EditionYear
		{
			get { return m_EditionYear; }
			set { m_EditionYear = value; }
		}

		private Currency m_FinalValuation;

		public Currency FinalValuation
		{
			get { return m_FinalValuation; }
			set { m_FinalValuation = value; }
		}

		private int m_GuideMileage;

		public int GuideMileage
		{
			get { return m_GuideMileage; }
			set { m_GuideMileage = value; }
		}

		private Currency m_LowPrice;

		public Currency LowPrice
		{
			get { return m_LowPrice; }
			set { m_LowPrice = value; }
		}

		private string m_MandMCode;

		public string MandMCode
		{
			get { return m_MandMCode; }
			set { m_MandMCode = value; }
		}

		private Currency m_MarketValue;

		public Currency MarketValue
		{
			get { return m_MarketValue; }
			set { m_MarketValue = value; }
		}

		private Currency m_MidPrice;

		public Currency MidPrice
		{
			get { return m_MidPrice; }
			set { m_MidPrice = value; }
		}

		private Currency m_MileageAdjustment;

		public Currency MileageAdjustment
		{
			get { return m_MileageAdjustment; }
			set { m_MileageAdjustment = value; }
		}

		private Currency m_MinusOptionsAdjustment;

		public Currency MinusOptionsAdjustment
		{
			get { return m_MinusOptionsAdjustment; }
			set { m_MinusOptionsAdjustment = value; }
		}

		private string m_ModifiersCondition;

		public string ModifiersCondition
		{
			get { return m_ModifiersCondition; }
			set { m_ModifiersCondition = value; }
		}

		private string m_ModifiersMileage;

		public string ModifiersMileage
		{
			get { return m_ModifiersMileage; }
			set { m_ModifiersMileage = value; }
		}

		private string m_ModifiersYear;

		public string ModifiersYear
		{
			get { return m_ModifiersYear; }
			set { m_ModifiersYear = value; }
		}

		private Currency m_OptionsAdjustment;

		public Currency OptionsAdjustment
		{
			get { return m_OptionsAdjustment; }
			set { m_OptionsAdjustment = value; }
		}

		/// <summary>
		/// Like the other int fields, PageNumber defaults to 0, so after a round trip a null page
		/// and a page numbered 0 look the same on the target.
		/// </summary>
		private int m_PageNumber;

		public int PageNumber
		{
			get { return m_PageNumber; }
			set { m_PageNumber = value; }
		}

		private Currency m_PlateAdjustment;

		public Currency PlateAdjustment
		{
			get { return m_PlateAdjustment; }
			set { m_PlateAdjustment = value; }
		}

		/// <summary>
		/// PriceSelected is stored and returned as given; no check ties it to any of the price
		/// fields.
		/// </summary>
		private int m_PriceSelected;

		public int PriceSelected
		{
			get { return m_PriceSelected; }
			set { m_PriceSelected = value; }
		}

		private string m_Reference;

		public string Reference
		{
			get { return m_Reference; }
			set { m_Reference = value; }
		}

		private Currency m_RetailPrice;

		public Currency RetailPrice
		{
			get { return m_RetailPrice; }
			set { m_RetailPrice = value; }
		}

		private Currency m_SalvageValue;

		public Currency SalvageValue
		{
			get { return m_SalvageValue; }
			set { m_SalvageValue = value; }
		}

		/// <summary>
		/// Left at DateTime.MinValue when the source flags this value null.
		/// </summary>
		private DateTime m_SpecialEditionDate;

		public DateTime SpecialEditionDate
		{
			get { return m_SpecialEditionDate; }
			set { m_SpecialEditionDate = value; }
		}

		private string m_SpecialName;

		public string SpecialName
		{
			get { return m_SpecialName; }
			set { m_SpecialName = value; }
		}

		/// <summary>
		/// Defaults to false, so a null source value and a stored false cannot be told apart here.
		/// </summary>
		private bool m_SpecialTelephone;

		public bool SpecialTelephone
		{
			get { return m_SpecialTelephone; }
			set { m_SpecialTelephone = value; }
		}

		private Currency m_TopPrice;

		public Currency TopPrice
		{
			get { return m_TopPrice; }
			set { m_TopPrice = value; }
		}

		private ValuationGuideEnum m_ValuationGuide;

		public ValuationGuideEnum ValuationGuide
		{
			get { return m_ValuationGuide; }
			set { m_ValuationGuide = value; }
		}

		private string m_VehicleMake;

		public string VehicleMake
		{
			get { return m_VehicleMake; }
			set { m_VehicleMake = value; }
		}

		private string m_VehicleModel;

		public string VehicleModel
		{
			get { return m_VehicleModel; }
			set { m_VehicleModel = value; }
		}

		/// <summary>
		/// Set to Guid.Empty explicitly; the parameterless constructor leaves it empty until OBID
		/// is assigned.
		/// </summary>
		private System.Guid m_OBID = System.Guid.Empty;
		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// The first statement dereferences copyFrom, so a null argument throws
		/// NullReferenceException. OBID is copied with no null check, while each other property is
		/// read only when its matching IsNull flag is false. For example, if IsNull.BasePrice is
		/// true, BasePrice is never read and m_BasePrice keeps its default.
		/// </summary>
		public ValuationDataObject(Valuation copyFrom)
		{
				m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.AdjustmentPercent)
				m_AdjustmentPercent = copyFrom.AdjustmentPercent;
			if(!copyFrom.IsNull.BasePrice)
				m_BasePrice = copyFrom.BasePrice;
			if(!copyFrom.IsNull.BottomPrice)
				m_BottomPrice = copyFrom.BottomPrice;
			if(!copyFrom.IsNull.ConditionAdjustment)
				m_ConditionAdjustment = copyFrom.ConditionAdjustment;
			if(!copyFrom.IsNull.EditionMonth)
				m_EditionMonth = copyFrom.EditionMonth;
			if(!copyFrom.IsNull.EditionYear)
				m_EditionYear = copyFrom.EditionYear;
			if(!copyFrom.IsNull.FinalValuation)
				m_FinalValuation = copyFrom.FinalValuation;
			if(!copyFrom.IsNull.GuideMileage)
				m_GuideMileage = copyFrom.GuideMileage;
			if(!copyFrom.IsNull.LowPrice)
				m_LowPrice = copyFrom.LowPrice;
			if(!copyFrom.IsNull.MandMCode)
				m_MandMCode = copyFrom.MandMCode;
			if(!copyFrom.IsNull.MarketValue)
				m_MarketValue = copyFrom.MarketValue;
			if(!copyFrom.IsNull.MidPrice)
				m_MidPrice = copyFrom.MidPrice;
			if(!copyFrom.IsNull.MileageAdjustment)
				m_MileageAdjustment = copyFrom.MileageAdjustment;
			if(!copyFrom.IsNull.MinusOptionsAdjustment)
				m_MinusOptionsAdjustment = copyFrom.MinusOptionsAdjustment;
			if(!copyFrom.IsNull.ModifiersCondition)
				m_ModifiersCondition = copyFrom.ModifiersCondition;
			if(!copyFrom.IsNull.ModifiersMileage)
				m_ModifiersMileage = copyFrom.ModifiersMileage;
			if(!copyFrom.IsNull.ModifiersYear)
				m_ModifiersYear = copyFrom.ModifiersYear;
			if(!copyFrom.IsNull.OptionsAdjustment)
				m_OptionsAdjustment = copyFrom.OptionsAdjustment;
			if(!copyFrom.IsNull.PageNumber)
				m_PageNumber = copyFrom.PageNumber;
			if(!copyFrom.IsNull.PlateAdjustment)
				m_PlateAdjustment = copyFrom.PlateAdjustment;
			if(!copyFrom.IsNull.PriceSelected)
				m_PriceSelected = copyFrom.PriceSelected;
			if(!copyFrom.IsNull.Reference)
				m_Reference = copyFrom.Reference;
			if(!copyFrom.IsNull.RetailPrice)
				m_RetailPrice = copyFrom.RetailPrice;
			if(!copyFrom.IsNull.SalvageValue)
				m_SalvageValue = copyFrom.SalvageValue;
			if(!copyFrom.IsNull.SpecialEditionDate)
				m_SpecialEditionDate = copyFrom.SpecialEditionDate;
			if(!copyFrom.IsNull.SpecialName)
				m_SpecialName = copyFrom.SpecialName;
			if(!copyFrom.IsNull.SpecialTelephone)
				m_SpecialTelephone = copyFrom.SpecialTelephone;
			if(!copyFrom.IsNull.TopPrice)
				m_TopPrice = copyFrom.TopPrice;
			if(!copyFrom.IsNull.ValuationGuide)
				m_ValuationGuide = copyFrom.ValuationGuide;
			if(!copyFrom.IsNull.VehicleMake)
				m_VehicleMake = copyFrom.VehicleMake;
			if(!copyFrom.IsNull.VehicleModel)
				m_VehicleModel = copyFrom.VehicleModel;
		}
		
		/// <summary>
		/// Leaves every field at its default, with OBID as Guid.Empty, so the object can be filled
		/// through its setters.
		/// </summary>
		public ValuationDataObject()
		{
			
		}

		/// <summary>
		/// Writes all fields unconditionally, so a property that was null on the original Valuation
		/// is assigned this object's default value (null, 0, false or DateTime.MinValue) rather
		/// than being skipped. The identifier goes to copyTo.OID.OBID, the counterpart of the
		/// constructor's read of copyFrom.OBID, so copyTo and its OID must both be non-null.
		/// </summary>
		public void CopyBack(Valuation copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AdjustmentPercent = m_AdjustmentPercent;
			copyTo.BasePrice = m_BasePrice;
			copyTo.BottomPrice = m_BottomPrice;
			copyTo.ConditionAdjustment = m_ConditionAdjustment;
			copyTo.EditionMonth = m_EditionMonth;
			copyTo.EditionYear = m_EditionYear;
			copyTo.FinalValuation = m_FinalValuation;
			copyTo.GuideMileage = m_GuideMileage;
			copyTo.LowPrice = m_LowPrice;
			copyTo.MandMCode = m_MandMCode;
			copyTo.MarketValue = m_MarketValue;
			copyTo.MidPrice = m_MidPrice;
			copyTo.MileageAdjustment = m_MileageAdjustment;
			copyTo.MinusOptionsAdjustment = m_MinusOptionsAdjustment;
			copyTo.ModifiersCondition = m_ModifiersCondition;
			copyTo.ModifiersMileage = m_ModifiersMileage;
			copyTo.ModifiersYear = m_ModifiersYear;
			copyTo.OptionsAdjustment = m_OptionsAdjustment;
			copyTo.PageNumber = m_PageNumber;
			copyTo.PlateAdjustment = m_PlateAdjustment;
			copyTo.PriceSelected = m_PriceSelected;
			copyTo.Reference = m_Reference;
			copyTo.RetailPrice = m_RetailPrice;
			copyTo.SalvageValue = m_SalvageValue;
			copyTo.SpecialEditionDate = m_SpecialEditionDate;
			copyTo.SpecialName = m_SpecialName;
			copyTo.SpecialTelephone = m_SpecialTelephone;
			copyTo.TopPrice = m_TopPrice;
			// ValuationGuide receives whatever enum value the field holds, which is its default
			// when the source flagged it null.
			copyTo.ValuationGuide = m_ValuationGuide;
			copyTo.VehicleMake = m_VehicleMake;
			copyTo.VehicleModel = m_VehicleModel;
		}
	}
}
