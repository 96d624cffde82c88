/*
 * Carries a VCCalculationCheck's id and six values in a serializable holder: the constructor reads
 * them from an entity and skips each member the entity flags as null, and CopyBack writes every
 * held value onto another entity. A member skipped on the way in keeps its field default (0, null
 * or the enum's zero value) and is written back as that default.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class VCCalculationCheckDataObject
	{

		/// <summary>
		/// Starts as Guid.Empty and is then replaced by the copying constructor with no IsNull
		/// check.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		///<summary>
		///Gets or sets the id of this VCCalculationCheck instance.
		///</summary>
		public Guid OBID { get { return m_OBID; } set { m_OBID = value; } }
		private Garvidor.Common.BaseEntities.Currency m_Amount;
		private System.String m_DescriptionText;
		private Garvidor.Common.BaseEntities.Currency m_PartsVatAmt;
		private int m_RegNum;
		private int m_RegOrder;
		private VCStatusEnum m_VCStatus;

		/// <summary>
		/// Throws NullReferenceException when copyFrom is null, because OBID is read before any
		/// flag is tested.
		/// </summary>
		public VCCalculationCheckDataObject(VCCalculationCheck copyFrom)
		{
			this.m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Amount)
				this.m_Amount = copyFrom.Amount ;
			if (!copyFrom.IsNull.DescriptionText)
				this.m_DescriptionText = copyFrom.DescriptionText ;
			if (!copyFrom.IsNull.PartsVatAmt)
				this.m_PartsVatAmt = copyFrom.PartsVatAmt ;
			if (!copyFrom.IsNull.RegNum)
				this.m_RegNum = copyFrom.RegNum ;
			if (!copyFrom.IsNull.RegOrder)
				this.m_RegOrder = copyFrom.RegOrder ;
			if (!copyFrom.IsNull.VCStatus)
				this.m_VCStatus = copyFrom.VCStatus ;
		}
		
		public VCCalculationCheckDataObject()
		{
		}

		/// <summary>
		/// Reads no null flags, so a source with RegNum flagged null gives 0 here, and
		/// copyTo.RegNum is set to 0.
		/// </summary>
		public void CopyBack(VCCalculationCheck copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Amount = m_Amount;
			copyTo.DescriptionText = m_DescriptionText;
			copyTo.PartsVatAmt = m_PartsVatAmt;
			copyTo.RegNum = m_RegNum;
			copyTo.RegOrder = m_RegOrder;
			copyTo.VCStatus = m_VCStatus;
		}
		
		public Garvidor.Common.BaseEntities.Currency Amount
		{
			get { return m_Amount; }
			set { m_Amount = value; }
		}

		public String DescriptionText
		{
			get { return m_DescriptionText; }
			set { m_DescriptionText = value; }
		}

		public Garvidor.Common.BaseEntities.Currency PartsVatAmt
		{
			get { return m_PartsVatAmt; }
			set { m_PartsVatAmt = value; }
		}

		public int RegNum
		{
			get { return m_RegNum; }
			set { m_RegNum = value; }
		}

		public int RegOrder
		{
			get { return m_RegOrder; }
			set { m_RegOrder = value; }
		}

		public VCStatusEnum VCStatus
		{
			get { return m_VCStatus; }
			set { m_VCStatus = value; }
		}
	}
}
