namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	/// <summary>
	/// This is the DataObject class for the ArchiveStatus persistent entity.
	///
	///	Instances of this class should be used whenever you wish to make ArchiveStatus
	///	serializable. This also facilitates asynchrounous messaging.
	/// </summary>
	[Serializable()]
	public class ArchiveStatusDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;
		private string m_Description;

		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Initialises a new ArchiveStatusDataObject, prefilling the
		/// attributes with data from the supplied ArchiveStatus.
		/// </summary>
		/// <param name="copyFrom">The ArchiveStatus object from which to prefill the attributes.</param>
		public ArchiveStatusDataObject( ArchiveStatus copyFrom )
		{
			m_OBID = copyFrom.OBID;
			if ( !copyFrom.IsNull.Description ) m_Description = copyFrom.Description;
		}

		/// <summary>
		/// Initialises a new instance of the ArchiveStatusDataObject class, with
		/// default attribute values.
		/// </summary>
		public ArchiveStatusDataObject()
		{
		}

		/// <summary>
		/// Copies the attributes of this ArchiveStatusDataObject
		/// into the supplied ArchiveStatus.
		/// </summary>
		/// <param name="copyTo">The ArchiveStatus to copy this data object into</param>
		public void CopyBack( ArchiveStatus copyTo )
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
		}

		/// <summary>
		/// Provides access to the Description attribute, without the
		/// need for boxing/unboxing.
		/// </summary>
		public String Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}
	}
}
