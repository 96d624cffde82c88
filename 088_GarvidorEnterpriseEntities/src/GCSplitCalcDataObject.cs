/*
 * Carries a serializable snapshot of one split repair-cost calculation: its code, execution date
 * and many currency totals for parts, labour, paint, discounts, deductions and VAT. The entity
 * constructor reads the entity's OBID and every value whose IsNull flag is false into private
 * fields. Properties let callers read or change the snapshot. CopyBack then writes the identity
 * and every field onto a target entity. The usual round trip is construct from an entity,
 * optionally edit through the properties, then call CopyBack.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data component of the GCSplitCalc entity
	/// </summary>
	[Serializable]
	public class GCSplitCalcDataObject
	{
		/// <summary>
		/// One backing field per entity value. A field is filled only when the entity reports that
		/// value as not null. Otherwise it keeps its type's default: null for the string and
		/// DateTime.MinValue for the date.
		/// </summary>
		private string m_CalcSplitCode;
		private DateTime m_ClcSplitExecDate;
		private Currency m_OverAllDiscountAmt;
		private Currency m_PanMechLabourDiscntAmount;
		private Currency m_PartsAmtCalmeZa;
		private Currency m_PartsAmtBInpart;
		private Currency m_PartsAmtInpart;
		private Currency m_PartsAmtOther;
		private Currency m_TotalAdditionalAmt;
		private Currency m_TotalAmtBettDedPrts;
		private Currency m_TotalAmtDeduction;
		private Currency m_TotalAmtDiscount;
		private Currency m_TotalAmtDmgNotCvrd;
		private Currency m_TotalAmtEstimate;
		private Currency m_TotalAmtExlcudingVAT;
		private Currency m_TotalAmtExtras;
		private Currency m_TotalAmtFranchise;
		private Currency m_TotalAmtIncludingVAT;
		private Currency m_TotalAmtIREMat;
		private Currency m_TotalAmtLabour;
		private Currency m_TotalAmtLbr2;
		private Currency m_TotalAmtLbr3;
		private Currency m_TotalAmtLbr4;
		private Currency m_TotalAmtLbr5;
		private Currency m_TotalAmtLbr6;
		private Currency m_TotalAmtLbrPnlMech;
		private Currency m_TotalAmtMalfunctions;
		private Currency m_TotalAmtPaintMaterial;
		private Currency m_TotalAmtPrts;
		private Currency m_TotalAmtPrtsSupplied;
		private Currency m_TotalAmtRepCost;
		private Currency m_TotalAmtSundryPrts;
		private Currency m_TotalAmtSuppWorkAmt;

		/// <summary>
		/// Starts as Guid.Empty and stays so on an object made with the parameterless constructor
		/// until OBID is set.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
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

		/// <summary>
		/// Copies the identity unconditionally, then tests each value's IsNull flag separately. For
		/// example, an entity whose TotalAmtLabour is flagged null leaves m_TotalAmtLabour at its
		/// default while the other totals are still copied. Passing null throws
		/// NullReferenceException at the first line, because nothing checks the argument.
		/// </summary>
		public GCSplitCalcDataObject(GCSplitCalc copyFrom)
		{
			// The identity is read with no null check, so it is copied even when every other value
			// is flagged null.
			m_OBID = copyFrom.OBID;
			// The guards are independent of each other, so their order has no effect. A new field
			// needs its own guarded line here and a matching line in CopyBack.
			if (!copyFrom.IsNull.CalcSplitCode)             m_CalcSplitCode = copyFrom.CalcSplitCode;
			if (!copyFrom.IsNull.ClcSplitExecDate)          m_ClcSplitExecDate = copyFrom.ClcSplitExecDate;
			if (!copyFrom.IsNull.OverAllDiscountAmt)        m_OverAllDiscountAmt = copyFrom.OverAllDiscountAmt;
			if (!copyFrom.IsNull.PanMechLabourDiscntAmount)	m_PanMechLabourDiscntAmount = copyFrom.PanMechLabourDiscntAmount;
			if (!copyFrom.IsNull.PartsAmtCalmeZa)          m_PartsAmtCalmeZa = copyFrom.PartsAmtCalmeZa;
			if (!copyFrom.IsNull.PartsAmtBInpart)           m_PartsAmtBInpart = copyFrom.PartsAmtBInpart;
			if (!copyFrom.IsNull.PartsAmtInpart)            m_PartsAmtInpart = copyFrom.PartsAmtInpart;
			if (!copyFrom.IsNull.PartsAmtOther)             m_PartsAmtOther = copyFrom.PartsAmtOther;
			if (!copyFrom.IsNull.TotalAdditionalAmt)        m_TotalAdditionalAmt = copyFrom.TotalAdditionalAmt;
			if (!copyFrom.IsNull.TotalAmtBettDedPrts)       m_TotalAmtBettDedPrts = copyFrom.TotalAmtBettDedPrts;
			if (!copyFrom.IsNull.TotalAmtDeduction)         m_TotalAmtDeduction = copyFrom.TotalAmtDeduction;
			if (!copyFrom.IsNull.TotalAmtDiscount)          m_TotalAmtDiscount = copyFrom.TotalAmtDiscount;
			if (!copyFrom.IsNull.TotalAmtDmgNotCvrd)        m_TotalAmtDmgNotCvrd = copyFrom.TotalAmtDmgNotCvrd;
			if (!copyFrom.IsNull.TotalAmtEstimate)          m_TotalAmtEstimate = copyFrom.TotalAmtEstimate;
			if (!copyFrom.IsNull.TotalAmtExlcudingVAT)      m_TotalAmtExlcudingVAT = copyFrom.TotalAmtExlcudingVAT;
			if (!copyFrom.IsNull.TotalAmtExtras)            m_TotalAmtExtras = copyFrom.TotalAmtExtras;
			if (!copyFrom.IsNull.TotalAmtFranchise)         m_TotalAmtFranchise = copyFrom.TotalAmtFranchise;
			if (!copyFrom.IsNull.TotalAmtIncludingVAT)      m_TotalAmtIncludingVAT = copyFrom.TotalAmtIncludingVAT;
			if (!copyFrom.IsNull.TotalAmtIREMat)            m_TotalAmtIREMat = copyFrom.TotalAmtIREMat;
			if (!copyFrom.IsNull.TotalAmtLabour)            m_TotalAmtLabour = copyFrom.TotalAmtLabour;
			if (!copyFrom.IsNull.TotalAmtLbr2)              m_TotalAmtLbr2 = copyFrom.TotalAmtLbr2;
			if (!copyFrom.IsNull.TotalAmtLbr3)              m_TotalAmtLbr3 = copyFrom.TotalAmtLbr3;
			if (!copyFrom.IsNull.TotalAmtLbr4)              m_TotalAmtLbr4 = copyFrom.TotalAmtLbr4;
			if (!copyFrom.IsNull.TotalAmtLbr5)              m_TotalAmtLbr5 = copyFrom.TotalAmtLbr5;
			if (!copyFrom.IsNull.TotalAmtLbr6)              m_TotalAmtLbr6 = copyFrom.TotalAmtLbr6;
			if (!copyFrom.IsNull.TotalAmtLbrPnlMech)        m_TotalAmtLbrPnlMech = copyFrom.TotalAmtLbrPnlMech;
			if (!copyFrom.IsNull.TotalAmtMalfunctions)      m_TotalAmtMalfunctions = copyFrom.TotalAmtMalfunctions;
			if (!copyFrom.IsNull.TotalAmtPaintMaterial)     m_TotalAmtPaintMaterial = copyFrom.TotalAmtPaintMaterial;
			if (!copyFrom.IsNull.TotalAmtPrts)              m_TotalAmtPrts = copyFrom.TotalAmtPrts;
			if (!copyFrom.IsNull.TotalAmtPrtsSupplied)      m_TotalAmtPrtsSupplied = copyFrom.TotalAmtPrtsSupplied;
			if (!copyFrom.IsNull.TotalAmtRepCost)           m_TotalAmtRepCost = copyFrom.TotalAmtRepCost;
			if (!copyFrom.IsNull.TotalAmtSundryPrts)        m_TotalAmtSundryPrts = copyFrom.TotalAmtSundryPrts;
			if (!copyFrom.IsNull.TotalAmtSuppWorkAmt)       m_TotalAmtSuppWorkAmt = copyFrom.TotalAmtSuppWorkAmt;
		}

		/// <summary>
		/// Leaves every field at its default and OBID at Guid.Empty. The caller must fill the
		/// properties before CopyBack, or the target receives those defaults.
		/// </summary>
		public GCSplitCalcDataObject()
		{}

		/// <summary>
		/// Writes every field onto the target without consulting any IsNull flag. A value that was
		/// null on the source entity therefore arrives as a default. For example, a null
		/// ClcSplitExecDate is written back as DateTime.MinValue. Every target value is
		/// overwritten, including ones the caller never set.
		/// </summary>
		public void CopyBack(GCSplitCalc copyTo)
		{
			// The identity goes into the target's OID.OBID, while the constructor reads it from
			// the source's OBID property.
			copyTo.OID.OBID = m_OBID;
			copyTo.CalcSplitCode = m_CalcSplitCode;
			copyTo.ClcSplitExecDate = m_ClcSplitExecDate;
			copyTo.OverAllDiscountAmt = m_OverAllDiscountAmt;
			copyTo.PanMechLabourDiscntAmount = m_PanMechLabourDiscntAmount;
			copyTo.PartsAmtCalmeZa = m_PartsAmtCalmeZa;
			copyTo.PartsAmtBInpart = m_PartsAmtBInpart;
			copyTo.PartsAmtInpart = m_PartsAmtInpart;
			copyTo.PartsAmtOther = m_PartsAmtOther;
			copyTo.TotalAdditionalAmt = m_TotalAdditionalAmt;
			copyTo.TotalAmtBettDedPrts = m_TotalAmtBettDedPrts;
			copyTo.TotalAmtDeduction = m_TotalAmtDeduction;
			copyTo.TotalAmtDiscount = m_TotalAmtDiscount;
			copyTo.TotalAmtDmgNotCvrd = m_TotalAmtDmgNotCvrd;
			copyTo.TotalAmtEstimate = m_TotalAmtEstimate;
			copyTo.TotalAmtExlcudingVAT = m_TotalAmtExlcudingVAT;
			copyTo.TotalAmtExtras = m_TotalAmtExtras;
			copyTo.TotalAmtFranchise = m_TotalAmtFranchise;
			copyTo.TotalAmtIncludingVAT = m_TotalAmtIncludingVAT;
			copyTo.TotalAmtIREMat = m_TotalAmtIREMat;
			copyTo.TotalAmtLabour = m_TotalAmtLabour;
			copyTo.TotalAmtLbr2 = m_TotalAmtLbr2;
			copyTo.TotalAmtLbr3 = m_TotalAmtLbr3;
			copyTo.TotalAmtLbr4 = m_TotalAmtLbr4;
			copyTo.TotalAmtLbr5 = m_TotalAmtLbr5;
			copyTo.TotalAmtLbr6 = m_TotalAmtLbr6;
			copyTo.TotalAmtLbrPnlMech = m_TotalAmtLbrPnlMech;
			copyTo.TotalAmtMalfunctions = m_TotalAmtMalfunctions;
			copyTo.TotalAmtPaintMaterial = m_TotalAmtPaintMaterial;
			copyTo.TotalAmtPrts = m_TotalAmtPrts;
			copyTo.TotalAmtPrtsSupplied = m_TotalAmtPrtsSupplied;
			copyTo.TotalAmtRepCost = m_TotalAmtRepCost;
			copyTo.TotalAmtSundryPrts = m_TotalAmtSundryPrts;
			copyTo.TotalAmtSuppWorkAmt = m_TotalAmtSuppWorkAmt;
		}

		/// <summary>
		/// Plain pass-through accessors with no validation or null flags. Edits made here reach an
		/// entity only when CopyBack is called.
		/// </summary>
		public string CalcSplitCode { get { return m_CalcSplitCode; } set { m_CalcSplitCode = value; } }
		public DateTime ClcSplitExecDate { get { return m_ClcSplitExecDate; } set { m_ClcSplitExecDate = value; } }
		public Currency OverAllDiscountAmt { get { return m_OverAllDiscountAmt; } set { m_OverAllDiscountAmt = value; } }
		public Currency PanMechLabourDiscntAmount { get { return m_PanMechLabourDiscntAmount; } set { m_PanMechLabourDiscntAmount = value; } }
		public Currency PartsAmtCalmeZa { get { return m_PartsAmtCalmeZa; } set { m_PartsAmtCalmeZa = value; } }
		public Currency PartsAmtBInpart { get { return m_PartsAmtBInpart; } set { m_PartsAmtBInpart = value; } }
		public Currency PartsAmtInpart { get { return m_PartsAmtInpart; } set { m_PartsAmtInpart = value; } }
		public Currency PartsAmtOther { get { return m_PartsAmtOther; } set { m_PartsAmtOther = value; } }
		public Currency TotalAdditionalAmt { get { return m_TotalAdditionalAmt; } set { m_TotalAdditionalAmt = value; } }
		public Currency TotalAmtBettDedPrts { get { return m_TotalAmtBettDedPrts; } set { m_TotalAmtBettDedPrts = value; } }
		public Currency TotalAmtDeduction { get { return m_TotalAmtDeduction; } set { m_TotalAmtDeduction = value; } }
		public Currency TotalAmtDiscount { get { return m_TotalAmtDiscount; } set { m_TotalAmtDiscount = value; } }
		public Currency TotalAmtDmgNotCvrd { get { return m_TotalAmtDmgNotCvrd; } set { m_TotalAmtDmgNotCvrd = value; } }
		public Currency TotalAmtEstimate { get { return m_TotalAmtEstimate; } set { m_TotalAmtEstimate = value; } }
		public Currency TotalAmtExlcudingVAT { get { return m_TotalAmtExlcudingVAT; } set { m_TotalAmtExlcudingVAT = value; } }
		public Currency TotalAmtExtras { get { return m_TotalAmtExtras; } set { m_TotalAmtExtras = value; } }
		public Currency TotalAmtFranchise { get { return m_TotalAmtFranchise; } set { m_TotalAmtFranchise = value; } }
		public Currency TotalAmtIncludingVAT { get { return m_TotalAmtIncludingVAT; } set { m_TotalAmtIncludingVAT = value; } }
		public Currency TotalAmtIREMat { get { return m_TotalAmtIREMat; } set { m_TotalAmtIREMat = value; } }
		public Currency TotalAmtLabour { get { return m_TotalAmtLabour; } set { m_TotalAmtLabour = value; } }
		public Currency TotalAmtLbr2 { get { return m_TotalAmtLbr2; } set { m_TotalAmtLbr2 = value; } }
		public Currency TotalAmtLbr3 { get { return m_TotalAmtLbr3; } set { m_TotalAmtLbr3 = value; } }
		public Currency TotalAmtLbr4 { get { return m_TotalAmtLbr4; } set { m_TotalAmtLbr4 = value; } }
		public Currency TotalAmtLbr5 { get { return m_TotalAmtLbr5; } set { m_TotalAmtLbr5 = value; } }
		public Currency TotalAmtLbr6 { get { return m_TotalAmtLbr6; } set { m_TotalAmtLbr6 = value; } }
		public Currency TotalAmtLbrPnlMech { get { return m_TotalAmtLbrPnlMech; } set { m_TotalAmtLbrPnlMech = value; } }
		public Currency TotalAmtMalfunctions { get { return m_TotalAmtMalfunctions; } set { m_TotalAmtMalfunctions = value; } }
		public Currency TotalAmtPaintMaterial { get { return m_TotalAmtPaintMaterial; } set { m_TotalAmtPaintMaterial = value; } }
		public Currency TotalAmtPrts { get { return m_TotalAmtPrts; } set { m_TotalAmtPrts = value; } }
		public Currency TotalAmtPrtsSupplied { get { return m_TotalAmtPrtsSupplied; } set { m_TotalAmtPrtsSupplied = value; } }
		public Currency TotalAmtRepCost { get { return m_TotalAmtRepCost; } set { m_TotalAmtRepCost = value; } }
		public Currency TotalAmtSundryPrts { get { return m_TotalAmtSundryPrts; } set { m_TotalAmtSundryPrts = value; } }
		public Currency TotalAmtSuppWorkAmt { get { return m_TotalAmtSuppWorkAmt; } set { m_TotalAmtSuppWorkAmt = value; } }
	}
}
