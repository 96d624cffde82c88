/*
 * Carries an AoCaseImage record with its OBID as a serializable snapshot. The record's values are
 * its image bytes, thumbnail bytes, file name, size and dimensions, creation date, auction send
 * flag and ZendarexImage_FK key. The data constructor copies each value the record does not flag
 * null, and CopyBack writes every field back in one pass.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data.
	/// </summary>
	[Serializable]
	public class AoCaseImageDataObject
	{
		private Guid m_ZendarexImage_FK;
		/// <summary>
		/// Content and Thumbnail are stored by reference, as the entity's getters return them. No
		/// copy is made, so changing an array's elements here also changes them for every other
		/// holder.
		/// </summary>
		private byte[] m_Content;
		private DateTime m_CreationDate;
		private string m_FileName;
		/// <summary>
		/// Height, size and width are stored as given, and each reads 0 when flagged null. Nothing
		/// here reads them from Content or checks them against it, so they can disagree with the
		/// bytes if set separately.
		/// </summary>
		private int m_ImageHeight;
		private int m_ImageSize;
		private int m_ImageWidth;
		/// <summary>
		/// SendAuction reads false when flagged null, and CopyBack then assigns false to the
		/// entity.
		/// </summary>
		private bool m_SendAuction;
		private byte[] m_Thumbnail;
		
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
		public AoCaseImageDataObject(AoCaseImage copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.ZendarexImage_FK) m_ZendarexImage_FK = copyFrom.ZendarexImage_FK;
			if (!copyFrom.IsNull.Content) m_Content = copyFrom.Content;
			if (!copyFrom.IsNull.CreationDate) m_CreationDate = copyFrom.CreationDate;
			if (!copyFrom.IsNull.FileName) m_FileName = copyFrom.FileName;
			if (!copyFrom.IsNull.ImageHeight) m_ImageHeight = copyFrom.ImageHeight;
			if (!copyFrom.IsNull.ImageSize) m_ImageSize = copyFrom.ImageSize;
			if (!copyFrom.IsNull.ImageWidth) m_ImageWidth = copyFrom.ImageWidth;
			if (!copyFrom.IsNull.SendAuction) m_SendAuction = copyFrom.SendAuction;
			if (!copyFrom.IsNull.Thumbnail) m_Thumbnail = copyFrom.Thumbnail;
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public AoCaseImageDataObject()
		{ }
		
		/// <summary>
		/// Copies this data object back to an entity.
		/// </summary>
		public void CopyBack(AoCaseImage copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.ZendarexImage_FK = m_ZendarexImage_FK;
			copyTo.Content = m_Content;
			copyTo.CreationDate = m_CreationDate;
			copyTo.FileName = m_FileName;
			copyTo.ImageHeight = m_ImageHeight;
			copyTo.ImageSize = m_ImageSize;
			copyTo.ImageWidth = m_ImageWidth;
			copyTo.SendAuction = m_SendAuction;
			copyTo.Thumbnail = m_Thumbnail;
		}
		public Guid ZendarexImage_FK
		{
			get { return m_ZendarexImage_FK; }
			set { m_ZendarexImage_FK = value; }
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
		public int ImageHeight
		{
			get { return m_ImageHeight; }
			set { m_ImageHeight = value; }
		}
		public int ImageSize
		{
			get { return m_ImageSize; }
			set { m_ImageSize = value; }
		}
		public int ImageWidth
		{
			get { return m_ImageWidth; }
			set { m_ImageWidth = value; }
		}
		public bool SendAuction
		{
			get { return m_SendAuction; }
			set { m_SendAuction = value; }
		}
		public byte[] Thumbnail
		{
			get { return m_Thumbnail; }
			set { m_Thumbnail = value; }
		}
	}
}
