/*
 * Report sections in Detail and Calc groups for parts, MO, paint and auxiliary lines, each split
 * into WU, amount and discount.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum SectionReportEnum
	{
		None					= 0,
		DetailPartsWU			= 1,
		DetailPartsAmt			= 2,
		DetailPartsDiscount		= 3,
		DetailMOWU				= 4,
		DetailMOAmt				= 5,
		DetailMODiscount		= 6,
		DetailPaintWU			= 7,
		DetailPaintAmt			= 8,
		DetailPaintDiscount		= 9,
		CalcPartsWU				= 10,
		CalcPartsAmt			= 11,
		CalcPartsDiscount		= 12,
		CalcMOWU				= 13,
		CalcMOAmt				= 14,
		CalcMODiscount			= 15,
		CalcAuxiliarWU			= 16,
		CalcAuxiliarAmt			= 17,
		CalcAuxiliarDiscount	= 18,
		CalcPaintWU				= 19,
		CalcPaintAmt			= 20,
		CalcPaintDiscount		= 21,
		CalcGranTotalDisBefor	= 22,
		CalcGranTotal			= 23,
		CalcGranTotalDisAfter	= 24,
        /// <summary>
        /// The last two are numbered after the grand totals, so they sit outside the per-group
        /// triples.
        /// </summary>
        CalcPaintWaste = 25,
        CalcGranTotalBeforSubTotal=26
	}
}
