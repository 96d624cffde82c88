namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	[Serializable()]
	public class CalculationCheckDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;
		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		private Currency m_Amount;
		private string m_DescriptionText;
		private Currency m_PartsVatAmt;

		public CalculationCheckDataObject() {}

		/// <summary>
		/// Creates a data container object initialized with the contents
		/// of the entity passed as the parameter.
		/// </summary>
		public CalculationCheckDataObject(CalculationCheck copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Amount) m_Amount = copyFrom.Amount;
			if (!copyFrom.IsNull.DescriptionText) m_DescriptionText = copyFrom.DescriptionText;
			if (!copyFrom.IsNull.PartsVatAmt) m_PartsVatAmt = copyFrom.PartsVatAmt;
		}

		/// <summary>
		/// Copies data back to entity passed as the parameter.
		/// </summary>
		public void CopyBack(CalculationCheck copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Amount = m_Amount;
			copyTo.DescriptionText = m_DescriptionText;
			copyTo.PartsVatAmt = m_PartsVatAmt;
		}

		public Currency Amount
		{
			get { return m_Amount; }
			set { m_Amount = value; }
		}

		public string DescriptionText
		{
			get { return m_DescriptionText; }
			set { m_DescriptionText = value; }
		}

		public Currency PartsVatAmt
		{
			get { return m_PartsVatAmt; }
			set { m_PartsVatAmt = value; }
		}
	}
}
