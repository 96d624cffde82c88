/*
 * Holds seventeen repair cost amounts and an OBID as a serializable object detached from its
 * TotalCosts entity. The constructor that takes an entity reads the OBID and every amount whose
 * IsNull flag is clear. CopyBack later writes every held value onto a TotalCosts passed to it. The
 * usual order is to build from an entity, edit through the properties, then call CopyBack. No
 * arithmetic links the amounts here: Total, Subtotal, VAT and the net figures are stored as given
 * and never recomputed from each other.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Marked Serializable so that runtime formatters which honour the attribute can copy the
	/// object's field values, private ones included, across a process or storage boundary.
	/// </summary>
	[Serializable()]
	public class TotalCostsDataObject
	{
	#region Fields

		/// <summary>
		/// Every amount defaults to 0 and stays 0 when the matching entity field is null, so a 0
		/// here can mean either a stored zero or no value at all.
		/// </summary>
		private double m_IndirectCosts;
		private double m_Labour;
		private double m_Miscellaneous;
		private double m_NetIndirect;
		private double m_NetLabour;
		private double m_NetMiscellaneous;
		private double m_NetPaintMaterials;
		private double m_NetParts;
		private double m_NetRepairCost;
		private double m_NetSubtotal;
		private double m_PaintMaterials;
		private double m_Parts;
		private double m_PartsDiscountAmt;
		private double m_Subtotal;
		private double m_SundriesAmount;
		private double m_Total;
		private double m_VAT;

        /// <summary>
        /// Starts as Guid.Empty, and an object made with the parameterless constructor keeps that
        /// value until OBID is set.
        /// </summary>
        private Guid m_OBID = Guid.Empty;        
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
	#endregion	// Fields

	#region Constructors

		/// <summary>
		/// Reads copyFrom.OBID before anything else without a null check, so a null copyFrom throws
		/// NullReferenceException.
		/// </summary>
		public TotalCostsDataObject(TotalCosts copyFrom)
		{
			m_OBID = copyFrom.OBID;

			// Example: a source with Labour null and VAT 17.5 gives Labour 0 and VAT 17.5 here,
			// because a null field is skipped and its field keeps the default.
			if (!copyFrom.IsNull.IndirectCosts) m_IndirectCosts = copyFrom.IndirectCosts;
			if (!copyFrom.IsNull.Labour) m_Labour = copyFrom.Labour;
			if (!copyFrom.IsNull.Miscellaneous) m_Miscellaneous = copyFrom.Miscellaneous;
			if (!copyFrom.IsNull.NetIndirect) m_NetIndirect = copyFrom.NetIndirect;
			if (!copyFrom.IsNull.NetLabour) m_NetLabour = copyFrom.NetLabour;
			if (!copyFrom.IsNull.NetMiscellaneous) m_NetMiscellaneous = copyFrom.NetMiscellaneous;
			if (!copyFrom.IsNull.NetPaintMaterials) m_NetPaintMaterials = copyFrom.NetPaintMaterials;
			if (!copyFrom.IsNull.NetParts) m_NetParts = copyFrom.NetParts;
			if (!copyFrom.IsNull.NetRepairCost) m_NetRepairCost = copyFrom.NetRepairCost;
			if (!copyFrom.IsNull.NetSubtotal) m_NetSubtotal = copyFrom.NetSubtotal;
			if (!copyFrom.IsNull.PaintMaterials) m_PaintMaterials = copyFrom.PaintMaterials;
			if (!copyFrom.IsNull.Parts) m_Parts = copyFrom.Parts;
			if (!copyFrom.IsNull.PartsDiscountAmt) m_PartsDiscountAmt = copyFrom.PartsDiscountAmt;
			if (!copyFrom.IsNull.Subtotal) m_Subtotal = copyFrom.Subtotal;
			if (!copyFrom.IsNull.SundriesAmount) m_SundriesAmount = copyFrom.SundriesAmount;
			if (!copyFrom.IsNull.Total) m_Total = copyFrom.Total;
			if (!copyFrom.IsNull.VAT) m_VAT = copyFrom.VAT;
		}

		/// <summary>
		/// Leaves every amount at 0 and OBID at Guid.Empty, so callers must fill it through the
		/// properties before calling CopyBack.
		/// </summary>
		public TotalCostsDataObject()
		{
		}

		/// <summary>
		/// Writes every field unconditionally, so an amount that was null on the source entity goes
		/// back as 0, not as null; in the example above, Labour is written as 0.
		/// </summary>
		public void CopyBack(TotalCosts copyTo)
		{
			// The identifier is written through copyTo.OID.OBID, while the constructor reads it
			// from copyFrom.OBID.
			copyTo.OID.OBID = m_OBID;
			copyTo.IndirectCosts = m_IndirectCosts;
			copyTo.Labour = m_Labour;
			copyTo.Miscellaneous = m_Miscellaneous;
			copyTo.NetIndirect = m_NetIndirect;
			copyTo.NetLabour = m_NetLabour;
			copyTo.NetMiscellaneous = m_NetMiscellaneous;
			copyTo.NetPaintMaterials = m_NetPaintMaterials;
			copyTo.NetParts = m_NetParts;
			copyTo.NetRepairCost = m_NetRepairCost;
			copyTo.NetSubtotal = m_NetSubtotal;
			copyTo.PaintMaterials = m_PaintMaterials;
			copyTo.Parts = m_Parts;
			copyTo.PartsDiscountAmt = m_PartsDiscountAmt;
			copyTo.Subtotal = m_Subtotal;
			copyTo.SundriesAmount = m_SundriesAmount;
			copyTo.Total = m_Total;
			copyTo.VAT = m_VAT;
		}
	#endregion	// Constructors

	#region Properties

		public double IndirectCosts
		{
			get { return m_IndirectCosts; }
			set { m_IndirectCosts = value; }
		}
		public double Labour
		{
			get { return m_Labour; }
			set { m_Labour = value; }
		}
		public double Miscellaneous
		{
			get { return m_Miscellaneous; }
			set { m_Miscellaneous = value; }
		}
		public double NetIndirect
		{
			get { return m_NetIndirect; }
			set { m_NetIndirect = value; }
		}
		public double NetLabour
		{
			get { return m_NetLabour; }
			set { m_NetLabour = value; }
		}
		public double NetMiscellaneous
		{
			get { return m_NetMiscellaneous; }
			set { m_NetMiscellaneous = value; }
		}
		public double NetPaintMaterials
		{
			get { return m_NetPaintMaterials; }
			set { m_NetPaintMaterials = value; }
		}
		public double NetParts
		{
			get { return m_NetParts; }
			set { m_NetParts = value; }
		}
		public double NetRepairCost
		{
			get { return m_NetRepairCost; }
			set { m_NetRepairCost = value; }
		}
		public double NetSubtotal
		{
			get { return m_NetSubtotal; }
			set { m_NetSubtotal = value; }
		}
		public double PaintMaterials
		{
			get { return m_PaintMaterials; }
			set { m_PaintMaterials = value; }
		}
		public double Parts
		{
			get { return m_Parts; }
			set { m_Parts = value; }
		}
		public double PartsDiscountAmt
		{
			get { return m_PartsDiscountAmt; }
			set { m_PartsDiscountAmt = value; }
		}
		public double Subtotal
		{
			get { return m_Subtotal; }
			set { m_Subtotal = value; }
		}
		public double SundriesAmount
		{
			get { return m_SundriesAmount; }
			set { m_SundriesAmount = value; }
		}
		public double Total
		{
			get { return m_Total; }
			set { m_Total = value; }
		}
		public double VAT
		{
			get { return m_VAT; }
			set { m_VAT = value; }
		}
	#endregion	// Properties

	}	//	class TotalCostsDataObject
}
