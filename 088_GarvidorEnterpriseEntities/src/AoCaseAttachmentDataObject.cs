/*
 * Carries an AoCaseAttachment's file name, creation date and content bytes with its OBID as a
 * serializable snapshot. The data constructor copies each value the record does not flag null, and
 * CopyBack writes all of them back, with unset ones as null or DateTime.MinValue.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data.
	/// </summary>
	[Serializable]
	public class AoCaseAttachmentDataObject
	{
		/// <summary>
		/// The content array is stored by reference, exactly as the entity's getter returns it.
		/// Nothing here clones it, so changes to its elements show through every holder of that
		/// array.
		/// </summary>
		private byte[] m_Content;
		private DateTime m_CreationDate;
		private string m_FileName;
		
		/// <summary>
		/// Static Identity.
		/// </summary>
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;
		
		/// <summary>
		/// Data constructor.
		/// </summary>
		/// <param name="copyFrom">Entity to create this data object from.</param>
		public AoCaseAttachmentDataObject(AoCaseAttachment copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Content) m_Content = copyFrom.Content;
			if (!copyFrom.IsNull.CreationDate) m_CreationDate = copyFrom.CreationDate;
			if (!copyFrom.IsNull.FileName) m_FileName = copyFrom.FileName;
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public AoCaseAttachmentDataObject()
		{ }
		
		/// <summary>
		/// Copies this data object back to an entity.
		/// </summary>
		public void CopyBack(AoCaseAttachment copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Content = m_Content;
			copyTo.CreationDate = m_CreationDate;
			copyTo.FileName = m_FileName;
		}
		public byte[] Content
		{
			get { return m_Content; }
			set { m_Content = value; }
		}
		public DateTime CreationDate
		{
			get { return m_CreationDate; }
			set { m_CreationDate = value; }
		}
		public string FileName
		{
			get { return m_FileName; }
			set { m_FileName = value; }
		}
	}
}
