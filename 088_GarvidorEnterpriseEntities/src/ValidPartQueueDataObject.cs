namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	/// <summary>
	/// This is the DataObject class for the ValidPartQueue persistent entity.
	///
	///	Instances of this class should be used whenever you wish to make ValidPartQueue
	///	serializable. This also facilitates asynchrounous messaging.
	/// </summary>
	[Serializable()]
	public class ValidPartQueueDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;
		private System.Guid m_Assessment_FK;
		private string m_AssessmentNumber;
		private string m_ClaimReferenceNumber;
		private DateTime m_CreatedDate;
		private DateTime m_Modified;
		private AGTPushStatusEnum m_QueueStatus;
		private QueueTypeEnum m_QueueType;
		private int m_RetryCount;
		private ValidPartTypeEnum m_ValidPartType;
		private string m_WAN;

		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Initialises a new ValidPartQueueDataObject, prefilling the
		/// attributes with data from the supplied ValidPartQueue.
		/// </summary>
		/// <param name="copyFrom">The ValidPartQueue object from which to prefill the attributes.</param>
		public ValidPartQueueDataObject( ValidPartQueue copyFrom )
		{
			m_OBID = copyFrom.OBID;
			if ( !copyFrom.IsNull.Assessment_FK ) m_Assessment_FK = copyFrom.Assessment_FK;
			if ( !copyFrom.IsNull.QueueStatus ) m_QueueStatus = copyFrom.QueueStatus;
			if ( !copyFrom.IsNull.CreatedDate ) m_CreatedDate = copyFrom.CreatedDate;
			if ( !copyFrom.IsNull.Modified ) m_Modified = copyFrom.Modified;
			if ( !copyFrom.IsNull.WAN ) m_WAN = copyFrom.WAN;
			if ( !copyFrom.IsNull.ClaimReferenceNumber ) m_ClaimReferenceNumber = copyFrom.ClaimReferenceNumber;
			if ( !copyFrom.IsNull.AssessmentNumber ) m_AssessmentNumber = copyFrom.AssessmentNumber;
			if ( !copyFrom.IsNull.RetryCount ) m_RetryCount = copyFrom.RetryCount;
			if ( !copyFrom.IsNull.QueueType ) m_QueueType = copyFrom.QueueType;
			if ( !copyFrom.IsNull.ValidPartType ) m_ValidPartType = copyFrom.ValidPartType;
		}

		/// <summary>
		/// Initialises a new instance of the ValidPartQueueDataObject class, with
		/// default attribute values.
		/// </summary>
		public ValidPartQueueDataObject()
		{
		}

		/// <summary>
		/// Copies the attributes of this ValidPartQueueDataObject
		/// into the supplied ValidPartQueue.
		/// </summary>
		/// <param name="copyTo">The ValidPartQueue to copy this data object into</param>
		public void CopyBack( ValidPartQueue copyTo )
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Assessment_FK = m_Assessment_FK;
			copyTo.QueueStatus = m_QueueStatus;
			copyTo.CreatedDate = m_CreatedDate;
			copyTo.Modified = m_Modified;
			copyTo.WAN = m_WAN;
			copyTo.ClaimReferenceNumber = m_ClaimReferenceNumber;
			copyTo.AssessmentNumber = m_AssessmentNumber;
			copyTo.RetryCount = m_RetryCount;
			copyTo.QueueType = m_QueueType;
			copyTo.ValidPartType = m_ValidPartType;
		}

		/// <summary>
		/// Provides access to the Assessment_FK attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public System.Guid Assessment_FK
		{
			get { return m_Assessment_FK; }
			set { m_Assessment_FK = value; }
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
		/// Provides access to the CreatedDate attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public DateTime CreatedDate
		{
			get { return m_CreatedDate; }
			set { m_CreatedDate = value; }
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
		/// Provides access to the QueueStatus attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public AGTPushStatusEnum QueueStatus
		{
			get { return m_QueueStatus; }
			set { m_QueueStatus = value; }
		}

		/// <summary>
		/// Provides access to the QueueType attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public QueueTypeEnum QueueType
		{
			get { return m_QueueType; }
			set { m_QueueType = value; }
		}

		/// <summary>
		/// Provides access to the RetryCount attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public int RetryCount
		{
			get { return m_RetryCount; }
			set { m_RetryCount = value; }
		}

		/// <summary>
		/// Provides access to the ValidPartType attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public ValidPartTypeEnum ValidPartType
		{
			get { return m_ValidPartType; }
			set { m_ValidPartType = value; }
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
