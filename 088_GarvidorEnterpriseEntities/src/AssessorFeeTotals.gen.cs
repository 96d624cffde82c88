/*
 * Holds a serializable copy of an assessor's fee and expense amounts: thirteen Currency values
 * plus an OBID key. The values move between an AssessorFeeTotals entity and this object. The
 * copying constructor always reads OBID, but reads each amount only when the entity's IsNull flag
 * for that amount is false. CopyBack writes the key into the entity's OID and writes every amount
 * back without any check. In between, callers read or change values through the plain properties.
 */
using System;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
	//
	// generated DataObject for AssessorFeeTotals class
	//
	[Serializable]
	public class AssessorFeeTotalsDataObject
	{
		/// <summary>
		/// Starts as Guid.Empty, so an object built with the empty constructor carries no key until
		/// OBID is set.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		private Currency m_GarvidorUseAmt;
		private Currency m_DiscountAmt;
		private Currency m_FeeSubtotalAmt;
		private Currency m_FeeTotalAmt;
		private Currency m_HotelExpensesAmt;
		private Currency m_MileageTotalAmt;
		private Currency m_OtherExpensesAmt;
		private Currency m_PhotoTotalAmt;
		private Currency m_TaxAmt;
		private Currency m_TollChargeAmt;
		private Currency m_TotalExpensesAmt;
		private Currency m_TPInspectionAmt;
		private Currency m_WagesAmt;
		public Guid OBID { get { return m_OBID; } set { m_OBID = value; } }
		/// <summary>
		/// Reads copyFrom.OBID before any check, so a null copyFrom throws NullReferenceException.
		/// An amount whose IsNull flag is set is not read and keeps this field's initial value. For
		/// example, a null TaxAmt on the entity leaves m_TaxAmt untouched.
		/// </summary>
		public AssessorFeeTotalsDataObject(AssessorFeeTotals copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.GarvidorUseAmt) m_GarvidorUseAmt = copyFrom.GarvidorUseAmt;
			if(!copyFrom.IsNull.DiscountAmt) m_DiscountAmt = copyFrom.DiscountAmt;
			if(!copyFrom.IsNull.FeeSubtotalAmt) m_FeeSubtotalAmt = copyFrom.FeeSubtotalAmt;
			if(!copyFrom.IsNull.FeeTotalAmt) m_FeeTotalAmt = copyFrom.FeeTotalAmt;
			if(!copyFrom.IsNull.HotelExpensesAmt) m_HotelExpensesAmt = copyFrom.HotelExpensesAmt;
			if(!copyFrom.IsNull.MileageTotalAmt) m_MileageTotalAmt = copyFrom.MileageTotalAmt;
			if(!copyFrom.IsNull.OtherExpensesAmt) m_OtherExpensesAmt = copyFrom.OtherExpensesAmt;
			if(!copyFrom.IsNull.PhotoTotalAmt) m_PhotoTotalAmt = copyFrom.PhotoTotalAmt;
			if(!copyFrom.IsNull.TaxAmt) m_TaxAmt = copyFrom.TaxAmt;
			if(!copyFrom.IsNull.TollChargeAmt) m_TollChargeAmt = copyFrom.TollChargeAmt;
			if(!copyFrom.IsNull.TotalExpensesAmt) m_TotalExpensesAmt = copyFrom.TotalExpensesAmt;
			if(!copyFrom.IsNull.TPInspectionAmt) m_TPInspectionAmt = copyFrom.TPInspectionAmt;
			if(!copyFrom.IsNull.WagesAmt) m_WagesAmt = copyFrom.WagesAmt;
		}
		
		/// <summary>
		/// Leaves OBID as Guid.Empty and every amount uninitialised; set them through the
		/// properties before calling CopyBack.
		/// </summary>
		public AssessorFeeTotalsDataObject()
		{	
		}
		
		/// <summary>
		/// Writes the key to copyTo.OID.OBID, not to an OBID property, then assigns all thirteen
		/// amounts with no IsNull test. A field the copying constructor skipped is therefore still
		/// written to copyTo, carrying this object's unset value instead of leaving copyTo's own
		/// value alone.
		/// </summary>
		public void CopyBack(AssessorFeeTotals copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.GarvidorUseAmt = m_GarvidorUseAmt;
			copyTo.DiscountAmt = m_DiscountAmt;
			copyTo.FeeSubtotalAmt = m_FeeSubtotalAmt;
			copyTo.FeeTotalAmt = m_FeeTotalAmt;
			copyTo.HotelExpensesAmt = m_HotelExpensesAmt;
			copyTo.MileageTotalAmt = m_MileageTotalAmt;
			copyTo.OtherExpensesAmt = m_OtherExpensesAmt;
			copyTo.PhotoTotalAmt = m_PhotoTotalAmt;
			copyTo.TaxAmt = m_TaxAmt;
			copyTo.TollChargeAmt = m_TollChargeAmt;
			copyTo.TotalExpensesAmt = m_TotalExpensesAmt;
			copyTo.TPInspectionAmt = m_TPInspectionAmt;
			copyTo.WagesAmt = m_WagesAmt;
		}

		/// <summary>
		/// Plain pass-through accessors; no setter recomputes FeeSubtotalAmt, FeeTotalAmt or
		/// TotalExpensesAmt when another amount changes.
		/// </summary>
		public Currency GarvidorUseAmt { get { return m_GarvidorUseAmt;  }  set { m_GarvidorUseAmt = value; } }
		public Currency DiscountAmt { get { return m_DiscountAmt;  }  set { m_DiscountAmt = value; } }
		public Currency FeeSubtotalAmt { get { return m_FeeSubtotalAmt;  }  set { m_FeeSubtotalAmt = value; } }
		public Currency FeeTotalAmt { get { return m_FeeTotalAmt;  }  set { m_FeeTotalAmt = value; } }
		public Currency HotelExpensesAmt { get { return m_HotelExpensesAmt;  }  set { m_HotelExpensesAmt = value; } }
		public Currency MileageTotalAmt { get { return m_MileageTotalAmt;  }  set { m_MileageTotalAmt = value; } }
		public Currency OtherExpensesAmt { get { return m_OtherExpensesAmt;  }  set { m_OtherExpensesAmt = value; } }
		public Currency PhotoTotalAmt { get { return m_PhotoTotalAmt;  }  set { m_PhotoTotalAmt = value; } }
		public Currency TaxAmt { get { return m_TaxAmt;  }  set { m_TaxAmt = value; } }
		public Currency TollChargeAmt { get { return m_TollChargeAmt;  }  set { m_TollChargeAmt = value; } }
		public Currency TotalExpensesAmt { get { return m_TotalExpensesAmt;  }  set { m_TotalExpensesAmt = value; } }
		public Currency TPInspectionAmt { get { return m_TPInspectionAmt;  }  set { m_TPInspectionAmt = value; } }
		public Currency WagesAmt { get { return m_WagesAmt;  }  set { m_WagesAmt = value; } }
	}
}
