/*
 * Serializable copy of an AttachmentTypeCustom record, carrying only OBID and CustomName. The
 * constructor copies CustomName when it is not null, and CopyBack writes both back.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;

	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	
	[Serializable]
	public class AttachmentTypeCustomDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		
		/// <summary>
		/// Null when the record's CustomName was null, and written back as null by CopyBack.
		/// </summary>
		private string m_CustomName;
		
		public AttachmentTypeCustomDataObject(AttachmentTypeCustom copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.CustomName) m_CustomName = copyFrom.CustomName;
		}
		
		public AttachmentTypeCustomDataObject()
		{}
		
		public void CopyBack(AttachmentTypeCustom copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.CustomName = m_CustomName;
		}

		public string CustomName
		{
			get { return m_CustomName; }
			set { m_CustomName = value; }
		}
	}
}
