namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	/// <summary>
	/// This is the DataObject class for the ArchiveDetails persistent entity.
	///
	///	Instances of this class should be used whenever you wish to make ArchiveDetails
	///	serializable. This also facilitates asynchrounous messaging.
	/// </summary>
	[Serializable()]
	public class ArchiveDetailsDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;
		private DateTime m_DateCreated;
		private string m_Message;
		private System.Guid m_UserCreated;

		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Initialises a new ArchiveDetailsDataObject, prefilling the
		/// attributes with data from the supplied ArchiveDetails.
		/// </summary>
		/// <param name="copyFrom">The ArchiveDetails object from which to prefill the attributes.</param>
		public ArchiveDetailsDataObject( ArchiveDetails copyFrom )
		{
			m_OBID = copyFrom.OBID;
			if ( !copyFrom.IsNull.DateCreated ) m_DateCreated = copyFrom.DateCreated;
			if ( !copyFrom.IsNull.Message ) m_Message = copyFrom.Message;
			if ( !copyFrom.IsNull.UserCreated ) m_UserCreated = copyFrom.UserCreated;
		}

		/// <summary>
		/// Initialises a new instance of the ArchiveDetailsDataObject class, with
		/// default attribute values.
		/// </summary>
		public ArchiveDetailsDataObject()
		{
		}

		/// <summary>
		/// Copies the attributes of this ArchiveDetailsDataObject
		/// into the supplied ArchiveDetails.
		/// </summary>
		/// <param name="copyTo">The ArchiveDetails to copy this data object into</param>
		public void CopyBack( ArchiveDetails copyTo )
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.DateCreated = m_DateCreated;
			copyTo.Message = m_Message;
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
		/// Provides access to the Message attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public String Message
		{
			get { return m_Message; }
			set { m_Message = value; }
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
