/*
 * Moves one image header between its entity and a serializable form: twelve descriptive fields
 * plus the identity. The constructor always copies the identity, but copies each other field only
 * where the entity's null flag is clear. CopyBack assigns all thirteen values with no checks.
 * Because unset fields keep their type defaults, an entity with DeletedDate null gets
 * DateTime.MinValue written back, and unset flags come back as false. A new field has to be added
 * to the field list, the constructor, CopyBack and a property, or its value will not be carried.
 */
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	///<summary>
	/// Data object class for ZendarexImageHeader  business entity.
	///</summary>
	[Serializable]
	public class ZendarexImageHeaderDataObject
	{
		private String m_Comments;
		private DateTime m_CreatedDate;
		/// <summary>
		/// Stays DateTime.MinValue when the entity marks it null, so MinValue here cannot be told
		/// apart from "not set".
		/// </summary>
		private DateTime m_DeletedDate;
		/// <summary>
		/// DisplayOrder and SequenceNumber default to 0 when null on the entity, which looks the
		/// same as a real 0 after the copy.
		/// </summary>
		private int m_DisplayOrder;
		private String m_FileName;
		/// <summary>
		/// Enum fields default to the value 0, even if no named member has that value.
		/// </summary>
		private ImageTypeEnum m_ImageType;
		/// <summary>
		/// The three flags default to false, so after copying a null flag and a stored false look
		/// the same.
		/// </summary>
		private bool m_IsDownloaded;
		private bool m_IsHeld;
		private bool m_IsSignature;
		private int m_SequenceNumber;
		private SystemEnum m_SystemOwner;
		private String m_URL;

		// -----------------------------------------------------------------------------
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		// -----------------------------------------------------------------------------
		public ZendarexImageHeaderDataObject( ZendarexImageHeader copyFrom )
		{
			// The identity is copied even when it is Guid.Empty, because it has no null flag.
			m_OBID = copyFrom.OBID;
			if ( !copyFrom.IsNull.Comments ) m_Comments = copyFrom.Comments;
			if ( !copyFrom.IsNull.CreatedDate ) m_CreatedDate = copyFrom.CreatedDate;
			// Null flags are read only here; CopyBack has no matching check.
			if ( !copyFrom.IsNull.DeletedDate ) m_DeletedDate = copyFrom.DeletedDate;
			if ( !copyFrom.IsNull.DisplayOrder ) m_DisplayOrder = copyFrom.DisplayOrder;
			if ( !copyFrom.IsNull.FileName ) m_FileName = copyFrom.FileName;
			if ( !copyFrom.IsNull.ImageType ) m_ImageType = copyFrom.ImageType;
			if ( !copyFrom.IsNull.IsDownloaded ) m_IsDownloaded = copyFrom.IsDownloaded;
			if ( !copyFrom.IsNull.IsHeld ) m_IsHeld = copyFrom.IsHeld;
			if ( !copyFrom.IsNull.IsSignature ) m_IsSignature = copyFrom.IsSignature;
			if ( !copyFrom.IsNull.SequenceNumber ) m_SequenceNumber = copyFrom.SequenceNumber;
			if ( !copyFrom.IsNull.SystemOwner ) m_SystemOwner = copyFrom.SystemOwner;
			if ( !copyFrom.IsNull.URL ) m_URL = copyFrom.URL;
		}
		// -----------------------------------------------------------------------------
		public ZendarexImageHeaderDataObject() {}

		// -----------------------------------------------------------------------------
		public void CopyBack( ZendarexImageHeader copyTo )
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Comments = m_Comments;
			copyTo.CreatedDate = m_CreatedDate;
			copyTo.DeletedDate = m_DeletedDate;
			copyTo.DisplayOrder = m_DisplayOrder;
			copyTo.FileName = m_FileName;
			copyTo.ImageType = m_ImageType;
			copyTo.IsDownloaded = m_IsDownloaded;
			copyTo.IsHeld = m_IsHeld;
			copyTo.IsSignature = m_IsSignature;
			copyTo.SequenceNumber = m_SequenceNumber;
			copyTo.SystemOwner = m_SystemOwner;
			copyTo.URL = m_URL;
		}

		// -----------------------------------------------------------------------------
		public String Comments
		{
			get { return m_Comments; }
			set { m_Comments = value; }
		}

		// -----------------------------------------------------------------------------
		public DateTime CreatedDate
		{
			get { return m_CreatedDate; }
			set { m_CreatedDate = value; }
		}

		// -----------------------------------------------------------------------------
		public DateTime DeletedDate
		{
			get { return m_DeletedDate; }
			set { m_DeletedDate = value; }
		}

		// -----------------------------------------------------------------------------
		public int DisplayOrder
		{
			get { return m_DisplayOrder; }
			set { m_DisplayOrder = value; }
		}

		// -----------------------------------------------------------------------------
		public String FileName
		{
			get { return m_FileName; }
			set { m_FileName = value; }
		}

		// -----------------------------------------------------------------------------
		public ImageTypeEnum ImageType
		{
			get { return m_ImageType; }
			set { m_ImageType = value; }
		}

		// -----------------------------------------------------------------------------
		public bool IsDownloaded
		{
			get { return m_IsDownloaded; }
			set { m_IsDownloaded = value; }
		}

		// -----------------------------------------------------------------------------
		public bool IsHeld
		{
			get { return m_IsHeld; }
			set { m_IsHeld = value; }
		}

		// -----------------------------------------------------------------------------
		public bool IsSignature
		{
			get { return m_IsSignature; }
			set { m_IsSignature = value; }
		}

		// -----------------------------------------------------------------------------
		public int SequenceNumber
		{
			get { return m_SequenceNumber; }
			set { m_SequenceNumber = value; }
		}

		// -----------------------------------------------------------------------------
		public SystemEnum SystemOwner
		{
			get { return m_SystemOwner; }
			set { m_SystemOwner = value; }
		}

		// -----------------------------------------------------------------------------
		public String URL
		{
			get { return m_URL; }
			set { m_URL = value; }
		}



	}
}
