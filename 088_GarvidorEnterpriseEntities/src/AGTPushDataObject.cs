/*
 * Carries one push job record between a stored AGTPush entity and a serializable object. The
 * copying constructor always reads the entity's OBID, then reads each other field only if its
 * IsNull flag is clear, so unset fields keep their type defaults. CopyBack goes the other way and
 * assigns every field, defaults included, onto a target entity, placing the identifier through its
 * OID. Chaining the two round-trips a record.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AGTPushDataObject
	{
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Throws NullReferenceException if copyFrom is null, because OBID is read before any
		/// check. Example: a source with RetryCount and Processed both unset leaves m_RetryCount at
		/// 0 and m_Processed at DateTime.MinValue.
		/// </summary>
		public AGTPushDataObject(AGTPush copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.AssessmentNumber) m_AssessmentNumber = copyFrom.AssessmentNumber;
			if (!copyFrom.IsNull.ClaimReferenceNumber) m_ClaimReferenceNumber = copyFrom.ClaimReferenceNumber;
			if (!copyFrom.IsNull.Created) m_Created = copyFrom.Created;
			if (!copyFrom.IsNull.Modified) m_Modified = copyFrom.Modified;
			if (!copyFrom.IsNull.Processed) m_Processed = copyFrom.Processed;
			if (!copyFrom.IsNull.PushStatus) m_PushStatus = copyFrom.PushStatus;
			if (!copyFrom.IsNull.RequestXML) m_RequestXML = copyFrom.RequestXML;
			if (!copyFrom.IsNull.RetryCount) m_RetryCount = copyFrom.RetryCount;
			if (!copyFrom.IsNull.WAN) m_WAN = copyFrom.WAN;
		}
		public AGTPushDataObject() {}
		/// <summary>
		/// Writes the identifier to copyTo.OID.OBID, not to copyTo.OBID, which is the property the
		/// constructor reads. Every field is assigned unconditionally, so values that were absent
		/// in the source entity arrive here as defaults.
		/// </summary>
		public void CopyBack(AGTPush copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AssessmentNumber = m_AssessmentNumber;
			copyTo.ClaimReferenceNumber = m_ClaimReferenceNumber;
			copyTo.Created = m_Created;
			copyTo.Modified = m_Modified;
			copyTo.Processed = m_Processed;
			copyTo.PushStatus = m_PushStatus;
			copyTo.RequestXML = m_RequestXML;
			copyTo.RetryCount = m_RetryCount;
			copyTo.WAN = m_WAN;
		}

		private string m_AssessmentNumber;
		public string AssessmentNumber
		{
			get { return m_AssessmentNumber; }
			set { m_AssessmentNumber = value; }
		}

		private string m_ClaimReferenceNumber;
		public string ClaimReferenceNumber
		{
			get { return m_ClaimReferenceNumber; }
			set { m_ClaimReferenceNumber = value; }
		}

		private DateTime m_Created;
		public DateTime Created
		{
			get { return m_Created; }
			set { m_Created = value; }
		}

		private DateTime m_Modified;
		public DateTime Modified
		{
			get { return m_Modified; }
			set { m_Modified = value; }
		}

		private DateTime m_Processed;
		public DateTime Processed
		{
			get { return m_Processed; }
			set { m_Processed = value; }
		}

		private AGTPushStatusEnum m_PushStatus;
		public AGTPushStatusEnum PushStatus
		{
			get { return m_PushStatus; }
			set { m_PushStatus = value; }
		}

		private string m_RequestXML;
		public string RequestXML
		{
			get { return m_RequestXML; }
			set { m_RequestXML = value; }
		}

		private int m_RetryCount;
		public int RetryCount
		{
			get { return m_RetryCount; }
			set { m_RetryCount = value; }
		}

		private string m_WAN;
		public string WAN
		{
			get { return m_WAN; }
			set { m_WAN = value; }
		}
	}
}
