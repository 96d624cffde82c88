namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	/// <summary>
	/// This is the DataObject class for the Archive persistent entity.
	///
	///	Instances of this class should be used whenever you wish to make Archive
	///	serializable. This also facilitates asynchrounous messaging.
	/// </summary>
	[Serializable()]
	public class ArchiveDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;
		private DateTime m_DateCreated;
		private int m_RetryCount;
		private System.Guid m_UserCreated;

		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Initialises a new ArchiveDataObject, prefilling the
		/// attributes with data from the supplied Archive.
		/// </summary>
		/// <param name="copyFrom">The Archive object from which to prefill the attributes.</param>
		public ArchiveDataObject( Archive copyFrom )
		{
			m_OBID = copyFrom.OBID;
			if ( !copyFrom.IsNull.DateCreated ) m_DateCreated = copyFrom.DateCreated;
			if ( !copyFrom.IsNull.RetryCount ) m_RetryCount = copyFrom.RetryCount;
			if ( !copyFrom.IsNull.UserCreated ) m_UserCreated = copyFrom.UserCreated;
		}

		/// <summary>
		/// Initialises a new instance of the ArchiveDataObject class, with
		/// default attribute values.
		/// </summary>
		public ArchiveDataObject()
		{
		}

		/// <summary>
		/// Copies the attributes of this ArchiveDataObject
		/// into the supplied Archive.
		/// </summary>
		/// <param name="copyTo">The Archive to copy this data object into</param>
		public void CopyBack( Archive copyTo )
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.DateCreated = m_DateCreated;
			copyTo.RetryCount = m_RetryCount;
			copyTo.UserCreated = m_UserCreated;
		}

		/// <summary>
		/// Provides access to the DateCreated attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public DateTime DateCreated
		{
			get { return m_DateCreated; }
			set { m_DateCreated = value; }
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
		/// Provides access to the UserCreated attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public System.Guid UserCreated
		{
			get { return m_UserCreated; }
			set { m_UserCreated = value; }
		}
	}
}
