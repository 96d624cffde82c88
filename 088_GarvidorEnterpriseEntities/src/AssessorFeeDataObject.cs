/*
 * Copies an assessor fee record into serializable fields and back. Its values cover invoicing,
 * flags for the kind of assessment, and counts and rate amounts. No total is computed here; the
 * object only stores what the record held. The constructor reads the identifier and the fields not
 * flagged null, and CopyBack writes the identifier and all fourteen values onto a target.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common;
	using Garvidor.Common.BaseEntities;
	[Serializable]
	public class AssessorFeeDataObject
	{
		public Guid OBID
		{
			get { return m_OBID;}
			set {m_OBID = value;}
		}
		private Guid m_OBID = Guid.Empty;
		/// <summary>
		/// copyFrom must be non-null. Each value is copied only when its IsNull flag is false; if
		/// NumberOfPhotos is null, m_NumberOfPhotos stays 0.
		/// </summary>
		public AssessorFeeDataObject(AssessorFee copyFrom)
		{
			m_OBID = ((Entity)copyFrom).OBID;
			if(!copyFrom.IsNull.AccountCode) m_AccountCode = copyFrom.AccountCode;
			if(!copyFrom.IsNull.DiscountPcnt) m_DiscountPcnt = copyFrom.DiscountPcnt;
			if(!copyFrom.IsNull.FeeNote) m_FeeNote = copyFrom.FeeNote;
			if(!copyFrom.IsNull.InvoiceDate) m_InvoiceDate = copyFrom.InvoiceDate;
			if(!copyFrom.IsNull.InvoiceNumber) m_InvoiceNumber = copyFrom.InvoiceNumber;
			if(!copyFrom.IsNull.IsDriveIn) m_IsDriveIn = copyFrom.IsDriveIn;
			if(!copyFrom.IsNull.IsGlassAssessment) m_IsGlassAssessment = copyFrom.IsGlassAssessment;
			if(!copyFrom.IsNull.IsThirdParty) m_IsThirdParty = copyFrom.IsThirdParty;
			if(!copyFrom.IsNull.IsTotalLoss) m_IsTotalLoss = copyFrom.IsTotalLoss;
			if(!copyFrom.IsNull.Mileage) m_Mileage = copyFrom.Mileage;
			if(!copyFrom.IsNull.MileageRateAmt) m_MileageRateAmt = copyFrom.MileageRateAmt;
			if(!copyFrom.IsNull.NumberOfPhotos) m_NumberOfPhotos = copyFrom.NumberOfPhotos;
			if(!copyFrom.IsNull.PhotoRateAmt) m_PhotoRateAmt = copyFrom.PhotoRateAmt;
			if(!copyFrom.IsNull.TaxRate) m_TaxRate = copyFrom.TaxRate;
		}
		public AssessorFeeDataObject()
		{
		}
		/// <summary>
		/// Writes every value with no flag check, so an unset DiscountPcnt or TaxRate goes back as
		/// 0.0 and an unset InvoiceDate goes back as DateTime.MinValue.
		/// </summary>
		public void CopyBack(AssessorFee copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AccountCode = m_AccountCode;
			copyTo.DiscountPcnt = m_DiscountPcnt;
			copyTo.FeeNote = m_FeeNote;
			copyTo.InvoiceDate = m_InvoiceDate;
			copyTo.InvoiceNumber = m_InvoiceNumber;
			copyTo.IsDriveIn = m_IsDriveIn;
			copyTo.IsGlassAssessment = m_IsGlassAssessment;
			copyTo.IsThirdParty = m_IsThirdParty;
			copyTo.IsTotalLoss = m_IsTotalLoss;
			copyTo.Mileage = m_Mileage;
			copyTo.MileageRateAmt = m_MileageRateAmt;
			copyTo.NumberOfPhotos = m_NumberOfPhotos;
			copyTo.PhotoRateAmt = m_PhotoRateAmt;
			copyTo.TaxRate = m_TaxRate;
		}
		private string m_AccountCode;
		public string AccountCode 
		{
			set
			{					
				m_AccountCode = value;
			}
			get
			{
				return m_AccountCode;
			}
		}
		/// <summary>
		/// Stored as a double, exactly as read. No range is enforced, so any value the record held,
		/// including a negative one, passes through.
		/// </summary>
		private double m_DiscountPcnt;
		public double DiscountPcnt
		{
			set
			{					
				m_DiscountPcnt = value;
			}
			get
			{
				return m_DiscountPcnt;
			}
		}
		private string m_FeeNote;
		public string FeeNote 
		{
			set
			{					
				m_FeeNote = value;
			}
			get
			{
				return m_FeeNote;
			}
		}
		private DateTime m_InvoiceDate;
		public DateTime InvoiceDate
		{
			set
			{					
				m_InvoiceDate = value;
			}
			get
			{
				return m_InvoiceDate;
			}
		}
		/// <summary>
		/// Held as a string, so any leading zeros or letters in the record's value survive the
		/// round trip.
		/// </summary>
		private string m_InvoiceNumber;
		public string InvoiceNumber 
		{
			set
			{					
				m_InvoiceNumber = value;
			}
			get
			{
				return m_InvoiceNumber;
			}
		}
		/// <summary>
		/// The four Is flags default to false when they are null on the source, and they are
		/// written back as false.
		/// </summary>
		private bool m_IsDriveIn;
		public bool IsDriveIn
		{
			set
			{					
				m_IsDriveIn = value;
			}
			get
			{
				return m_IsDriveIn;
			}
		}
		private bool m_IsGlassAssessment;
		public bool IsGlassAssessment
		{
			set
			{					
				m_IsGlassAssessment = value;
			}
			get
			{
				return m_IsGlassAssessment;
			}
		}
		private bool m_IsThirdParty;
		public bool IsThirdParty
		{
			set
			{					
				m_IsThirdParty = value;
			}
			get
			{
				return m_IsThirdParty;
			}
		}
		private bool m_IsTotalLoss;
		public bool IsTotalLoss
		{
			set
			{					
				m_IsTotalLoss = value;
			}
			get
			{
				return m_IsTotalLoss;
			}
		}
		/// <summary>
		/// An int that is 0 both when the source held zero and when it was null.
		/// </summary>
		private int m_Mileage;
		public int Mileage
		{
			set
			{					
				m_Mileage = value;
			}
			get
			{
				return m_Mileage;
			}
		}
		/// <summary>
		/// MileageRateAmt and PhotoRateAmt keep their field default when null on the source, and
		/// CopyBack writes that default.
		/// </summary>
		private Currency m_MileageRateAmt;
		public Currency MileageRateAmt
		{
			set
			{					
				m_MileageRateAmt = value;
			}
			get
			{
				return m_MileageRateAmt;
			}
		}
		private int m_NumberOfPhotos;
		public int NumberOfPhotos
		{
			set
			{					
				m_NumberOfPhotos = value;
			}
			get
			{
				return m_NumberOfPhotos;
			}
		}
		private Currency m_PhotoRateAmt;
		public Currency PhotoRateAmt
		{
			set
			{					
				m_PhotoRateAmt = value;
			}
			get
			{
				return m_PhotoRateAmt;
			}
		}
		/// <summary>
		/// Like DiscountPcnt, a double passed through unchanged with no range check.
		/// </summary>
		private double m_TaxRate;
		public double TaxRate
		{
			set
			{					
				m_TaxRate = value;
			}
			get
			{
				return m_TaxRate;
			}
		}
	}
}
