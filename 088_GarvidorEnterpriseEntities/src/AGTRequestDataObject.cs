/*
 * Carries one incoming request record between an AGTRequest entity and a serializable object,
 * including its request and response XML, status and delivery date. Fields reach the object only
 * if the entity reports them as set, while the OBID is copied every time. CopyBack reverses the
 * flow, writing every field and putting the identifier on the target's OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AGTRequestDataObject
	{
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// A null copyFrom throws NullReferenceException at the first read. An unset DeliveryDate
		/// stays DateTime.MinValue, and an unset RequestStatus stays at the enum's zero value.
		/// </summary>
		public AGTRequestDataObject(AGTRequest copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.AssessmentNumber) m_AssessmentNumber = copyFrom.AssessmentNumber;
			if (!copyFrom.IsNull.ClaimReferenceNumber) m_ClaimReferenceNumber = copyFrom.ClaimReferenceNumber;
			if (!copyFrom.IsNull.DeliveryDate) m_DeliveryDate = copyFrom.DeliveryDate;
			if (!copyFrom.IsNull.Message) m_Message = copyFrom.Message;
			if (!copyFrom.IsNull.RequestStatus) m_RequestStatus = copyFrom.RequestStatus;
			if (!copyFrom.IsNull.RequestXML) m_RequestXML = copyFrom.RequestXML;
			if (!copyFrom.IsNull.ResponseXML) m_ResponseXML = copyFrom.ResponseXML;
			if (!copyFrom.IsNull.WAN) m_WAN = copyFrom.WAN;
		}
		public AGTRequestDataObject() {}
		/// <summary>
		/// All eight fields are written unconditionally. For example, a ResponseXML that was never
		/// set in the source is assigned null on the target rather than being left as it was.
		/// </summary>
		public void CopyBack(AGTRequest copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AssessmentNumber = m_AssessmentNumber;
			copyTo.ClaimReferenceNumber = m_ClaimReferenceNumber;
			copyTo.DeliveryDate = m_DeliveryDate;
			copyTo.Message = m_Message;
			copyTo.RequestStatus = m_RequestStatus;
			copyTo.RequestXML = m_RequestXML;
			copyTo.ResponseXML = m_ResponseXML;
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

		private DateTime m_DeliveryDate;
		public DateTime DeliveryDate
		{
			get { return m_DeliveryDate; }
			set { m_DeliveryDate = value; }
		}

		private string m_Message;
		public string Message
		{
			get { return m_Message; }
			set { m_Message = value; }
		}

		private AGTRequestStatusEnum m_RequestStatus;
		public AGTRequestStatusEnum RequestStatus
		{
			get { return m_RequestStatus; }
			set { m_RequestStatus = value; }
		}

		private string m_RequestXML;
		public string RequestXML
		{
			get { return m_RequestXML; }
			set { m_RequestXML = value; }
		}

		private string m_ResponseXML;
		public string ResponseXML
		{
			get { return m_ResponseXML; }
			set { m_ResponseXML = value; }
		}

		private string m_WAN;
		public string WAN
		{
			get { return m_WAN; }
			set { m_WAN = value; }
		}
	}
}
