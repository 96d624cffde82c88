/*
 * Carries an AoCaseComments record's header, content text and creation date with its OBID as a
 * serializable snapshot. The data constructor copies each value the record does not flag null, and
 * CopyBack writes all of them back.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data.
	/// </summary>
	[Serializable]
	public class AoCaseCommentsDataObject
	{
		/// <summary>
		/// Content here is text, unlike the byte-array Content of attachments and images. A value
		/// flagged null on the record stays null and is written back as null.
		/// </summary>
		private string m_Content;
		private DateTime m_CreationDate;
		private string m_Header;
		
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
		public AoCaseCommentsDataObject(AoCaseComments copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Content) m_Content = copyFrom.Content;
			if (!copyFrom.IsNull.CreationDate) m_CreationDate = copyFrom.CreationDate;
			if (!copyFrom.IsNull.Header) m_Header = copyFrom.Header;
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public AoCaseCommentsDataObject()
		{ }
		
		/// <summary>
		/// Copies this data object back to an entity.
		/// </summary>
		public void CopyBack(AoCaseComments copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Content = m_Content;
			copyTo.CreationDate = m_CreationDate;
			copyTo.Header = m_Header;
		}
		public string Content
		{
			get { return m_Content; }
			set { m_Content = value; }
		}
		public DateTime CreationDate
		{
			get { return m_CreationDate; }
			set { m_CreationDate = value; }
		}
		public string Header
		{
			get { return m_Header; }
			set { m_Header = value; }
		}
	}
}
