namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	/// <summary>
	/// This is the DataObject class for the ValidPartQueueHistory persistent entity.
	///
	///	Instances of this class should be used whenever you wish to make ValidPartQueueHistory
	///	serializable. This also facilitates asynchrounous messaging.
	/// </summary>
	[Serializable()]
	public class ValidPartQueueHistoryDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;
		private string m_AssessmentNumber;
		private string m_ClaimReferenceNumber;
		private DateTime m_Created;
		private string m_Message;
		private DateTime m_Modified;
		private AGTIntegrationStatusEnum m_StatusIntegration;
		private string m_WAN;

		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Initialises a new ValidPartQueueHistoryDataObject, prefilling the
		/// attributes with data from the supplied ValidPartQueueHistory.
		/// </summary>
		/// <param name="copyFrom">The ValidPartQueueHistory object from which to prefill the attributes.</param>
		public ValidPartQueueHistoryDataObject( ValidPartQueueHistory copyFrom )
		{
			m_OBID = copyFrom.OBID;
			if ( !copyFrom.IsNull.AssessmentNumber ) m_AssessmentNumber = copyFrom.AssessmentNumber;
			if ( !copyFrom.IsNull.ClaimReferenceNumber ) m_ClaimReferenceNumber = copyFrom.ClaimReferenceNumber;
			if ( !copyFrom.IsNull.Created ) m_Created = copyFrom.Created;
			if ( !copyFrom.IsNull.Modified ) m_Modified = copyFrom.Modified;
			if ( !copyFrom.IsNull.Message ) m_Message = copyFrom.Message;
			if ( !copyFrom.IsNull.StatusIntegration ) m_StatusIntegration = copyFrom.StatusIntegration;
			if ( !copyFrom.IsNull.WAN ) m_WAN = copyFrom.WAN;
		}

		/// <summary>
		/// Initialises a new instance of the ValidPartQueueHistoryDataObject class, with
		/// default attribute values.
		/// </summary>
		public ValidPartQueueHistoryDataObject()
		{
		}

		/// <summary>
		/// Copies the attributes of this ValidPartQueueHistoryDataObject
		/// into the supplied ValidPartQueueHistory.
		/// </summary>
		/// <param name="copyTo">The ValidPartQueueHistory to copy this data object into</param>
		public void CopyBack( ValidPartQueueHistory copyTo )
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AssessmentNumber = m_AssessmentNumber;
			copyTo.ClaimReferenceNumber = m_ClaimReferenceNumber;
			copyTo.Created = m_Created;
			copyTo.Modified = m_Modified;
			copyTo.Message = m_Message;
			copyTo.StatusIntegration = m_StatusIntegration;
			copyTo.WAN = m_WAN;
		}

		/// <summary>
		/// Provides access to the AssessmentNumber attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public String AssessmentNumber
		{
			get { return m_AssessmentNumber; }
			set { m_AssessmentNumber = value; }
		}

		/// <summary>
		/// Provides access to the ClaimReferenceNumber attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public String ClaimReferenceNumber
		{
			get { return m_ClaimReferenceNumber; }
			set { m_ClaimReferenceNumber = value; }
		}

		/// <summary>
		/// Provides access to the Created attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public DateTime Created
		{
			get { return m_Created; }
			set { m_Created = value; }
		}

		/// <summary>
		/// Provides access to the Message attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public String Message
		{
			get { return m_Message; }
			set { m_Message = value; }
		}

		/// <summary>
		/// Provides access to the Modified attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public DateTime Modified
		{
			get { return m_Modified; }
			set { m_Modified = value; }
		}

		/// <summary>
		/// Provides access to the StatusIntegration attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public AGTIntegrationStatusEnum StatusIntegration
		{
			get { return m_StatusIntegration; }
			set { m_StatusIntegration = value; }
		}

		/// <summary>
		/// Provides access to the WAN attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public String WAN
		{
			get { return m_WAN; }
			set { m_WAN = value; }
		}
	}
}
