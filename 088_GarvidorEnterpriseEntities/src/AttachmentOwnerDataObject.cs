/*
 * Serializable copy of an AttachmentOwner record, holding its OBID and its SystemOner value. The
 * constructor copies SystemOner only when it is not null, and CopyBack always writes both.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;

	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	
	[Serializable]
	public class AttachmentOwnerDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		
		/// <summary>
		/// Holds the value 0 of SystemEnum when the source's SystemOner was null.
		/// </summary>
		private SystemEnum m_SystemOner;
		
		public AttachmentOwnerDataObject(AttachmentOwner copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.SystemOner) m_SystemOner = copyFrom.SystemOner;
		}
		
		public AttachmentOwnerDataObject()
		{}
		
		public void CopyBack(AttachmentOwner copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.SystemOner = m_SystemOner;
		}

		public SystemEnum SystemOner
		{
			get { return m_SystemOner; }
			set { m_SystemOner = value; }
		}
	}
}
