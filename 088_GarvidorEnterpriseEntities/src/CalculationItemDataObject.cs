/*
 * Moves a calculation item's identifier, amount, texts, numbers and repair method between a
 * CalculationItem record and a serializable object. The record constructor copies only the fields
 * the record does not flag as null, while CopyBack writes all of them.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;

	using Garvidor.Common.BaseEntities;

	using Garvidor.Enterprise.Entities;

	[Serializable]
	public class CalculationItemDataObject
	{
		#region Declarations
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = System.Guid.Empty;
		/// <summary>
		/// A null Amount in the record leaves this at default(Currency), which CopyBack then
		/// assigns to the target's Amount.
		/// </summary>
		private Currency m_Amount;
		private string m_AmountIndicator;
		private string m_DescriptionText;
		private int m_GuideNumber;
		private int m_ReferenceSequence;
		private RepairMethodEnum m_RepairMethod;
		#endregion Declarations


		#region Constructors
		/// <summary>
		/// A record with GuideNumber and ReferenceSequence both null yields 0 for each, which this
		/// object cannot tell apart from stored zeros.
		/// </summary>
		public CalculationItemDataObject(CalculationItem copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.Amount) m_Amount = copyFrom.Amount;
			if(!copyFrom.IsNull.AmountIndicator) m_AmountIndicator = copyFrom.AmountIndicator;
			if(!copyFrom.IsNull.DescriptionText) m_DescriptionText = copyFrom.DescriptionText;
			if(!copyFrom.IsNull.GuideNumber) m_GuideNumber = copyFrom.GuideNumber;
			if(!copyFrom.IsNull.ReferenceSequence) m_ReferenceSequence = copyFrom.ReferenceSequence;
			if(!copyFrom.IsNull.RepairMethod) m_RepairMethod = copyFrom.RepairMethod;
		}

		public CalculationItemDataObject()
		{}
		#endregion Constructors

		#region CopyBack
		/// <summary>
		/// Sets the target's identifier through OID.OBID, then overwrites all six fields whether or
		/// not the source had them.
		/// </summary>
		public void CopyBack(CalculationItem copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Amount = m_Amount;
			copyTo.AmountIndicator = m_AmountIndicator;
			copyTo.DescriptionText = m_DescriptionText;
			copyTo.GuideNumber = m_GuideNumber;
			copyTo.ReferenceSequence = m_ReferenceSequence;
			copyTo.RepairMethod = m_RepairMethod;
		}

		#endregion CopyBack

		#region Member Accessors
		public Currency Amount
		{
			set { m_Amount = value; }
			get { return m_Amount; }
		}

		public string AmountIndicator
		{
			set { m_AmountIndicator = value; }
			get { return m_AmountIndicator; }
		}

		public string DescriptionText
		{
			set { m_DescriptionText = value; }
			get { return m_DescriptionText; }
		}

		public int GuideNumber
		{
			set { m_GuideNumber = value; }
			get { return m_GuideNumber; }
		}

		public int ReferenceSequence
		{
			set { m_ReferenceSequence = value; }
			get { return m_ReferenceSequence; }
		}

		public RepairMethodEnum RepairMethod
		{
			set { m_RepairMethod = value; }
			get { return m_RepairMethod; }
		}
		#endregion Member Accessors

	}
}
