/*
 * Serializable copy of an AttachmentPermissions record. The constructor takes OBID, and takes
 * Permitted only when it is not null. CopyBack writes both back.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;

	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	
	[Serializable]
	public class AttachmentPermissionsDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		
		/// <summary>
		/// False both when the record stored false and when its Permitted was null. CopyBack then
		/// writes that null back as an explicit false.
		/// </summary>
		private bool m_Permitted;
		
		public AttachmentPermissionsDataObject(AttachmentPermissions copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Permitted) m_Permitted = copyFrom.Permitted;
		}
		
		public AttachmentPermissionsDataObject()
		{}
		
		public void CopyBack(AttachmentPermissions copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Permitted = m_Permitted;
		}

		public bool Permitted
		{
			get { return m_Permitted; }
			set { m_Permitted = value; }
		}
	}
}
