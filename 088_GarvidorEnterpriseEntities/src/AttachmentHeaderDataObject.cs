/*
 * Holds the descriptive header of an attachment, kept apart from its bytes, as a serializable copy
 * of an AttachmentHeader record. The constructor takes OBID and each field whose IsNull flag is
 * clear, and leaves the rest at null, 0, false, DateTime.MinValue or the enum's value 0. CopyBack
 * writes all twelve fields and the identity onto a record, whatever they hold.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;

	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	
	[Serializable]
	public class AttachmentHeaderDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		
		private string m_Comments;
		/// <summary>
		/// CreationDate and DeletionDate fall back to DateTime.MinValue when null on the source. A
		/// header with no deletion date therefore goes back with DeletionDate set to
		/// DateTime.MinValue.
		/// </summary>
		private DateTime m_CreationDate;
		/// <summary>
		/// DataSize is copied as stored. Nothing here checks it against the length of an
		/// AttachmentContentDataObject's Data.
		/// </summary>
		private int m_DataSize;
		private DateTime m_DeletionDate;
		/// <summary>
		/// IsHeld, IsSystemAttachment and Private become false when null on the source, the same as
		/// a stored false.
		/// </summary>
		private bool m_IsHeld;
		private bool m_IsSystemAttachment;
		private string m_OriginalFilename;
		private bool m_Private;
		/// <summary>
		/// SequenceNumber is copied as is, and no ordering or uniqueness among headers is kept
		/// here.
		/// </summary>
		private int m_SequenceNumber;
		private string m_SpecAttachmentType;
		private SystemEnum m_SystemOwner;
		private ImageTypeEnum m_UploadType;
		
		public AttachmentHeaderDataObject(AttachmentHeader copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Comments) m_Comments = copyFrom.Comments;
			if (!copyFrom.IsNull.CreationDate) m_CreationDate = copyFrom.CreationDate;
			if (!copyFrom.IsNull.DataSize) m_DataSize = copyFrom.DataSize;
			if (!copyFrom.IsNull.DeletionDate) m_DeletionDate = copyFrom.DeletionDate;
			if (!copyFrom.IsNull.IsHeld) m_IsHeld = copyFrom.IsHeld;
			if (!copyFrom.IsNull.IsSystemAttachment) m_IsSystemAttachment = copyFrom.IsSystemAttachment;
			if (!copyFrom.IsNull.OriginalFilename) m_OriginalFilename = copyFrom.OriginalFilename;
			if (!copyFrom.IsNull.Private) m_Private = copyFrom.Private;
			if (!copyFrom.IsNull.SequenceNumber) m_SequenceNumber = copyFrom.SequenceNumber;
			if (!copyFrom.IsNull.SpecAttachmentType) m_SpecAttachmentType = copyFrom.SpecAttachmentType;
			if (!copyFrom.IsNull.SystemOwner) m_SystemOwner = copyFrom.SystemOwner;
			if (!copyFrom.IsNull.UploadType) m_UploadType = copyFrom.UploadType;
		}
		
		public AttachmentHeaderDataObject()
		{}
		
		/// <summary>
		/// Example: a header with SequenceNumber 3 and UploadType null is written back with
		/// SequenceNumber 3 and UploadType set to the value 0 of ImageTypeEnum.
		/// </summary>
		public void CopyBack(AttachmentHeader copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Comments = m_Comments;
			copyTo.CreationDate = m_CreationDate;
			copyTo.DataSize = m_DataSize;
			copyTo.DeletionDate = m_DeletionDate;
			copyTo.IsHeld = m_IsHeld;
			copyTo.IsSystemAttachment = m_IsSystemAttachment;
			copyTo.OriginalFilename = m_OriginalFilename;
			copyTo.Private = m_Private;
			copyTo.SequenceNumber = m_SequenceNumber;
			copyTo.SpecAttachmentType = m_SpecAttachmentType;
			copyTo.SystemOwner = m_SystemOwner;
			copyTo.UploadType = m_UploadType;
		}

		public string Comments
		{
			get { return m_Comments; }
			set { m_Comments = value; }
		}

		public DateTime CreationDate
		{
			get { return m_CreationDate; }
			set { m_CreationDate = value; }
		}

		public int DataSize
		{
			get { return m_DataSize; }
			set { m_DataSize = value; }
		}

		public DateTime DeletionDate
		{
			get { return m_DeletionDate; }
			set { m_DeletionDate = value; }
		}

		public bool IsHeld
		{
			get { return m_IsHeld; }
			set { m_IsHeld = value; }
		}

		public bool IsSystemAttachment
		{
			get { return m_IsSystemAttachment; }
			set { m_IsSystemAttachment = value; }
		}

		public string OriginalFilename
		{
			get { return m_OriginalFilename; }
			set { m_OriginalFilename = value; }
		}

		public bool Private
		{
			get { return m_Private; }
			set { m_Private = value; }
		}

		public int SequenceNumber
		{
			get { return m_SequenceNumber; }
			set { m_SequenceNumber = value; }
		}

		public string SpecAttachmentType
		{
			get { return m_SpecAttachmentType; }
			set { m_SpecAttachmentType = value; }
		}

		public SystemEnum SystemOwner
		{
			get { return m_SystemOwner; }
			set { m_SystemOwner = value; }
		}

		public ImageTypeEnum UploadType
		{
			get { return m_UploadType; }
			set { m_UploadType = value; }
		}
	}
}
