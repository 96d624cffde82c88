/*
 * Serializable copy of a part line taken from an ATPart record. The constructor takes OBID and
 * each value that is not null. CopyBack writes every value back, so a null that came in turns into
 * 0, false or a null string. Callers can change the properties between the two calls.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;

	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	
	[Serializable]
	public class ATPartDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		
		/// <summary>
		/// Amount, Quantity and TotalAmount are stored separately, and nothing here computes
		/// TotalAmount. For Amount 12.5 and Quantity 4, TotalAmount stays whatever the record held
		/// rather than becoming 50.0.
		/// </summary>
		private double m_Amount;
		private string m_Description;
		/// <summary>
		/// IsOpinion is false both for a stored false and for a null on the source record.
		/// </summary>
		private bool m_IsOpinion;
		/// <summary>
		/// PartManufacturer is a plain int copied as is, and 0 also stands for a null on the
		/// source.
		/// </summary>
		private int m_PartManufacturer;
		private string m_PartNumber;
		private int m_Quantity;
		private string m_Reference;
		private double m_TotalAmount;
		
		public ATPartDataObject(ATPart copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Amount) m_Amount = copyFrom.Amount;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.IsOpinion) m_IsOpinion = copyFrom.IsOpinion;
			if (!copyFrom.IsNull.PartManufacturer) m_PartManufacturer = copyFrom.PartManufacturer;
			if (!copyFrom.IsNull.PartNumber) m_PartNumber = copyFrom.PartNumber;
			if (!copyFrom.IsNull.Quantity) m_Quantity = copyFrom.Quantity;
			if (!copyFrom.IsNull.Reference) m_Reference = copyFrom.Reference;
			if (!copyFrom.IsNull.TotalAmount) m_TotalAmount = copyFrom.TotalAmount;
		}
		
		public ATPartDataObject()
		{}
		
		/// <summary>
		/// Overwrites all eight values and the identity on copyTo. A caller that changed only
		/// Quantity still sends every other field back.
		/// </summary>
		public void CopyBack(ATPart copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Amount = m_Amount;
			copyTo.Description = m_Description;
			copyTo.IsOpinion = m_IsOpinion;
			copyTo.PartManufacturer = m_PartManufacturer;
			copyTo.PartNumber = m_PartNumber;
			copyTo.Quantity = m_Quantity;
			copyTo.Reference = m_Reference;
			copyTo.TotalAmount = m_TotalAmount;
		}

		public double Amount
		{
			get { return m_Amount; }
			set { m_Amount = value; }
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		public bool IsOpinion
		{
			get { return m_IsOpinion; }
			set { m_IsOpinion = value; }
		}

		public int PartManufacturer
		{
			get { return m_PartManufacturer; }
			set { m_PartManufacturer = value; }
		}

		public string PartNumber
		{
			get { return m_PartNumber; }
			set { m_PartNumber = value; }
		}

		public int Quantity
		{
			get { return m_Quantity; }
			set { m_Quantity = value; }
		}

		public string Reference
		{
			get { return m_Reference; }
			set { m_Reference = value; }
		}

		public double TotalAmount
		{
			get { return m_TotalAmount; }
			set { m_TotalAmount = value; }
		}
	}
}
