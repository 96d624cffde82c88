/*
 * Carries the claim-level details of one estimate: dates, reference strings, the excess amount and
 * the VAT settings, keyed by a Guid. The constructor skips any value whose IsNull flag is set on
 * the source record, which leaves C# defaults in place. CopyBack writes every field back, defaults
 * included.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class TTSEstimateDataObject
	{
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;
		private DateTime m_AccidentDate;
		private string m_AssessmentNumber;
		private string m_ClaimNumber;
		private DateTime m_CreatedDate;
		private Garvidor.Common.BaseEntities.Currency m_Excess;
		private DateTime m_LastUpdated;
		private string m_Originator;
		private string m_PolicyNumber;
		private double m_VATPercent;
		/// <summary>
		/// Stays at the enum's zero value when the record's VATRegistered is null.
		/// </summary>
		private VATRegistrationEnum m_VATRegistered;


		/// <summary>
		/// A null AccidentDate leaves the field at DateTime.MinValue. A null VATPercent leaves 0.0,
		/// which a reader cannot tell apart from a stored rate of 0 percent.
		/// </summary>
		public TTSEstimateDataObject(TTSEstimate copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.AccidentDate) this.m_AccidentDate = copyFrom.AccidentDate;
			if (!copyFrom.IsNull.AssessmentNumber) this.m_AssessmentNumber = copyFrom.AssessmentNumber;
			if (!copyFrom.IsNull.ClaimNumber) this.m_ClaimNumber = copyFrom.ClaimNumber;
			if (!copyFrom.IsNull.CreatedDate) this.m_CreatedDate = copyFrom.CreatedDate;
			if (!copyFrom.IsNull.Excess) this.m_Excess = copyFrom.Excess;
			if (!copyFrom.IsNull.LastUpdated) this.m_LastUpdated = copyFrom.LastUpdated;
			if (!copyFrom.IsNull.Originator) this.m_Originator = copyFrom.Originator;
			if (!copyFrom.IsNull.PolicyNumber) this.m_PolicyNumber = copyFrom.PolicyNumber;
			if (!copyFrom.IsNull.VATPercent) this.m_VATPercent = copyFrom.VATPercent;
			if (!copyFrom.IsNull.VATRegistered) this.m_VATRegistered = copyFrom.VATRegistered;
		}

		/// <summary>
		/// Leaves every field at its default, with OBID at Guid.Empty, for callers that fill the
		/// properties directly.
		/// </summary>
		public TTSEstimateDataObject() { }

		/// <summary>
		/// Strings that were null on the source are written as null, and dates and numbers are
		/// written as the defaults above. CreatedDate and LastUpdated are written exactly as held
		/// and are not refreshed here.
		/// </summary>
		public void CopyBack(TTSEstimate copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.AccidentDate = this.m_AccidentDate;
			copyTo.AssessmentNumber = this.m_AssessmentNumber;
			copyTo.ClaimNumber = this.m_ClaimNumber;
			copyTo.CreatedDate = this.m_CreatedDate;
			copyTo.Excess = this.m_Excess;
			copyTo.LastUpdated = this.m_LastUpdated;
			copyTo.Originator = this.m_Originator;
			copyTo.PolicyNumber = this.m_PolicyNumber;
			copyTo.VATPercent = this.m_VATPercent;
			copyTo.VATRegistered = this.m_VATRegistered;
		}

		public DateTime AccidentDate { get { return m_AccidentDate; } set { m_AccidentDate = value; } }
		public string AssessmentNumber { get { return m_AssessmentNumber; } set { m_AssessmentNumber = value; } }
		public string ClaimNumber { get { return m_ClaimNumber; } set { m_ClaimNumber = value; } }
		public DateTime CreatedDate { get { return m_CreatedDate; } set { m_CreatedDate = value; } }
		public Garvidor.Common.BaseEntities.Currency Excess { get { return m_Excess; } set { m_Excess = value; } }
		public DateTime LastUpdated { get { return m_LastUpdated; } set { m_LastUpdated = value; } }
		public string Originator { get { return m_Originator; } set { m_Originator = value; } }
		public string PolicyNumber { get { return m_PolicyNumber; } set { m_PolicyNumber = value; } }
		public double VATPercent { get { return m_VATPercent; } set { m_VATPercent = value; } }
		public VATRegistrationEnum VATRegistered { get { return m_VATRegistered; } set { m_VATRegistered = value; } }

	}
}
