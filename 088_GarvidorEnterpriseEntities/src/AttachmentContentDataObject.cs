/*
 * Serializable copy of an AttachmentContent record, holding its creation time and raw bytes. The
 * constructor takes each of them when it is not null, and CopyBack writes both back.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;

	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	
	[Serializable]
	public class AttachmentContentDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		
		private DateTime m_CreationDate;
		/// <summary>
		/// The property stores and returns the array reference itself, so changes through it change
		/// this object's bytes. It is null when the record's Data was null, and CreationDate falls
		/// back to DateTime.MinValue.
		/// </summary>
		private byte[] m_Data;
		
		public AttachmentContentDataObject(AttachmentContent copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.CreationDate) m_CreationDate = copyFrom.CreationDate;
			if (!copyFrom.IsNull.Data) m_Data = copyFrom.Data;
		}
		
		public AttachmentContentDataObject()
		{}
		
		public void CopyBack(AttachmentContent copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.CreationDate = m_CreationDate;
			copyTo.Data = m_Data;
		}

		public DateTime CreationDate
		{
			get { return m_CreationDate; }
			set { m_CreationDate = value; }
		}

		public byte[] Data
		{
			get { return m_Data; }
			set { m_Data = value; }
		}
	}
}
