/*
 * Serializable copy of an ATRSODocument entity that carries only its OBID and an attachment-header
 * key. The entity constructor fills it, and CopyBack writes it back.
 */
using System;

namespace Garvidor.ValdeTia.Entities
{
	[Serializable] 
	public class ATRSODocumentDataObject
	{
		private System.Guid m_AttachmentHeader_FK;


		public System.Guid OBID
		{
			get{ return m_OBID; }
			set{ m_OBID = value;}
		}
		private System.Guid m_OBID = System.Guid.Empty;

		public ATRSODocumentDataObject(ATRSODocument copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// A null key leaves AttachmentHeader_FK as Guid.Empty, which CopyBack then writes
			// back.
			if (!copyFrom.IsNull.AttachmentHeader_FK) m_AttachmentHeader_FK = copyFrom.AttachmentHeader_FK;
		}

		public ATRSODocumentDataObject()
		{
		}

		public void CopyBack(ATRSODocument copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AttachmentHeader_FK = m_AttachmentHeader_FK;
		}


		public System.Guid AttachmentHeader_FK
		{
			get{ return m_AttachmentHeader_FK; }
			set{ m_AttachmentHeader_FK = value;}
		}

	}
}
