/*
 * Carries a Rates record's labour, paint, parts, sundries, discount and VAT figures, along with
 * two flags, as a serializable object. The copying constructor copies each attribute from the
 * entity only when its IsNull flag is false. CopyBack writes the identifier and all sixteen fields
 * onto a target entity. Skipped values stay at their defaults and travel back as those defaults.
 * The properties are plain get/set wrappers with no validation.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	[Serializable()]
	public class RatesDataObject
	{
		/// <summary>
		/// The object identifier
		/// </summary>
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Creates a new RatesDataObject based on an existing Rates.
		/// </summary>
		/// <param name="copyFrom">Rates to copy attribute values from.</param>
		public RatesDataObject(Rates copyFrom)
		{
			// The identifier is copied unconditionally, and a null copyFrom throws at this access.
			m_OBID = copyFrom.OBID;
			// CorProtAdditional and PntMatAdditional are bools, so a null source value leaves them
			// false, and that looks the same here as an explicit false.
			if(!copyFrom.IsNull.CorProtAdditional) m_CorProtAdditional = copyFrom.CorProtAdditional;
			// FixedSundryParts is held as a double here, while the rate details object keeps its
			// fixed sundry parts value as Currency.
			if(!copyFrom.IsNull.FixedSundryParts) m_FixedSundryParts = copyFrom.FixedSundryParts;
			if(!copyFrom.IsNull.LabourDiscount) m_LabourDiscount = copyFrom.LabourDiscount;
			if(!copyFrom.IsNull.METLabour) m_METLabour = copyFrom.METLabour;
			if(!copyFrom.IsNull.OpinionCorProt) m_OpinionCorProt = copyFrom.OpinionCorProt;
			if(!copyFrom.IsNull.OpinionPntMat) m_OpinionPntMat = copyFrom.OpinionPntMat;
			if(!copyFrom.IsNull.OverallDiscount) m_OverallDiscount = copyFrom.OverallDiscount;
			if(!copyFrom.IsNull.PaintLabour) m_PaintLabour = copyFrom.PaintLabour;
			// PaintManufacturer is the only string attribute, and it stays null when the source
			// value is null.
			if(!copyFrom.IsNull.PaintManufacturer) m_PaintManufacturer = copyFrom.PaintManufacturer;
			if(!copyFrom.IsNull.PanelLabour) m_PanelLabour = copyFrom.PanelLabour;
			if(!copyFrom.IsNull.PartsDiscount) m_PartsDiscount = copyFrom.PartsDiscount;
			if(!copyFrom.IsNull.PntMatAdditional) m_PntMatAdditional = copyFrom.PntMatAdditional;
			if(!copyFrom.IsNull.PntMatDiscount) m_PntMatDiscount = copyFrom.PntMatDiscount;
			if(!copyFrom.IsNull.SundriesPercent) m_SundriesPercent = copyFrom.SundriesPercent;
			if(!copyFrom.IsNull.VATPercentLabour) m_VATPercentLabour = copyFrom.VATPercentLabour;
			if(!copyFrom.IsNull.VATPercentParts) m_VATPercentParts = copyFrom.VATPercentParts;
		}
		/// <summary>
		/// Each double starts at 0, so a skipped percentage or discount reads as 0. A 0
		/// VATPercentLabour can therefore mean either no VAT or a null source value.
		/// </summary>
		private bool m_CorProtAdditional;
		private double m_FixedSundryParts;
		private double m_LabourDiscount;
		private double m_METLabour;
		private double m_OpinionCorProt;
		private double m_OpinionPntMat;
		private double m_OverallDiscount;
		private double m_PaintLabour;
		private string m_PaintManufacturer;
		private double m_PanelLabour;
		private double m_PartsDiscount;
		private bool m_PntMatAdditional;
		private double m_PntMatDiscount;
		private double m_SundriesPercent;
		private double m_VATPercentLabour;
		private double m_VATPercentParts;

		/// <summary>
		/// Creates a new RatesDataObject
		/// </summary>
		public RatesDataObject()
		{
		}

		/// <summary>
		/// Copies the attribute data in this RatesDataObject back to another Rates.
		/// </summary>
		/// <param name="copyTo">Rates to copy attribute values to.</param>
		public void CopyBack(Rates copyTo)
		{
			// All attributes are written unconditionally, defaults included: a source whose
			// PartsDiscount was null produces a target whose PartsDiscount is 0.
			copyTo.OID.OBID = m_OBID;
			copyTo.CorProtAdditional = m_CorProtAdditional;
			copyTo.FixedSundryParts = m_FixedSundryParts;
			copyTo.LabourDiscount = m_LabourDiscount;
			copyTo.METLabour = m_METLabour;
			copyTo.OpinionCorProt = m_OpinionCorProt;
			copyTo.OpinionPntMat = m_OpinionPntMat;
			copyTo.OverallDiscount = m_OverallDiscount;
			copyTo.PaintLabour = m_PaintLabour;
			copyTo.PaintManufacturer = m_PaintManufacturer;
			copyTo.PanelLabour = m_PanelLabour;
			copyTo.PartsDiscount = m_PartsDiscount;
			copyTo.PntMatAdditional = m_PntMatAdditional;
			copyTo.PntMatDiscount = m_PntMatDiscount;
			copyTo.SundriesPercent = m_SundriesPercent;
			copyTo.VATPercentLabour = m_VATPercentLabour;
			copyTo.VATPercentParts = m_VATPercentParts;
		}

		/// <summary>
		/// These properties do no validation, so percentages and discounts are stored exactly as
		/// set, including negative or over-100 values.
		/// </summary>
		public bool CorProtAdditional
		{
			get { return m_CorProtAdditional; }
			set { m_CorProtAdditional = value; }
		}
		public double FixedSundryParts
		{
			get { return m_FixedSundryParts; }
			set { m_FixedSundryParts = value; }
		}
		public double LabourDiscount
		{
			get { return m_LabourDiscount; }
			set { m_LabourDiscount = value; }
		}
		public double METLabour
		{
			get { return m_METLabour; }
			set { m_METLabour = value; }
		}
		public double OpinionCorProt
		{
			get { return m_OpinionCorProt; }
			set { m_OpinionCorProt = value; }
		}
		public double OpinionPntMat
		{
			get { return m_OpinionPntMat; }
			set { m_OpinionPntMat = value; }
		}
		public double OverallDiscount
		{
			get { return m_OverallDiscount; }
			set { m_OverallDiscount = value; }
		}
		public double PaintLabour
		{
			get { return m_PaintLabour; }
			set { m_PaintLabour = value; }
		}
		public string PaintManufacturer
		{
			get { return m_PaintManufacturer; }
			set { m_PaintManufacturer = value; }
		}
		public double PanelLabour
		{
			get { return m_PanelLabour; }
			set { m_PanelLabour = value; }
		}
		public double PartsDiscount
		{
			get { return m_PartsDiscount; }
			set { m_PartsDiscount = value; }
		}
		public bool PntMatAdditional
		{
			get { return m_PntMatAdditional; }
			set { m_PntMatAdditional = value; }
		}
		public double PntMatDiscount
		{
			get { return m_PntMatDiscount; }
			set { m_PntMatDiscount = value; }
		}
		public double SundriesPercent
		{
			get { return m_SundriesPercent; }
			set { m_SundriesPercent = value; }
		}
		public double VATPercentLabour
		{
			get { return m_VATPercentLabour; }
			set { m_VATPercentLabour = value; }
		}
		public double VATPercentParts
		{
			get { return m_VATPercentParts; }
			set { m_VATPercentParts = value; }
		}
	}
}
