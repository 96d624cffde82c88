/*
 * Holds FTP push settings copied out of an AGTPushConfigFTP entity so they can be serialized and
 * later written back. The constructor always copies OBID and copies each other setting only when
 * its IsNull flag is clear. CopyBack assigns all of them, and it sets OBID through the target's
 * OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AGTPushConfigFTPDataObject
	{
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Settings left unset in the source keep their defaults: an unset IsSFTP flag gives false
		/// here, and an unset Host gives a null string.
		/// </summary>
		public AGTPushConfigFTPDataObject(AGTPushConfigFTP copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Active) m_Active = copyFrom.Active;
			if (!copyFrom.IsNull.Folder) m_Folder = copyFrom.Folder;
			if (!copyFrom.IsNull.Host) m_Host = copyFrom.Host;
			if (!copyFrom.IsNull.IsSFTP) m_IsSFTP = copyFrom.IsSFTP;
			if (!copyFrom.IsNull.Password) m_Password = copyFrom.Password;
			if (!copyFrom.IsNull.UserName) m_UserName = copyFrom.UserName;
			if (!copyFrom.IsNull.UserPassive) m_UserPassive = copyFrom.UserPassive;
		}
		public AGTPushConfigFTPDataObject() {}
		/// <summary>
		/// Because every field is written, an object built with the parameterless constructor
		/// writes false for Active, IsSFTP and UserPassive onto the target, and null for each
		/// string.
		/// </summary>
		public void CopyBack(AGTPushConfigFTP copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Active = m_Active;
			copyTo.Folder = m_Folder;
			copyTo.Host = m_Host;
			copyTo.IsSFTP = m_IsSFTP;
			copyTo.Password = m_Password;
			copyTo.UserName = m_UserName;
			copyTo.UserPassive = m_UserPassive;
		}

		private bool m_Active;
		public bool Active
		{
			get { return m_Active; }
			set { m_Active = value; }
		}

		private string m_Folder;
		public string Folder
		{
			get { return m_Folder; }
			set { m_Folder = value; }
		}

		private string m_Host;
		public string Host
		{
			get { return m_Host; }
			set { m_Host = value; }
		}

		private bool m_IsSFTP;
		public bool IsSFTP
		{
			get { return m_IsSFTP; }
			set { m_IsSFTP = value; }
		}

		private string m_Password;
		public string Password
		{
			get { return m_Password; }
			set { m_Password = value; }
		}

		private string m_UserName;
		public string UserName
		{
			get { return m_UserName; }
			set { m_UserName = value; }
		}

		private bool m_UserPassive;
		public bool UserPassive
		{
			get { return m_UserPassive; }
			set { m_UserPassive = value; }
		}
	}
}
