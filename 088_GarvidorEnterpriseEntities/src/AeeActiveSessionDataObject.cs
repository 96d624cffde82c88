/*
 * Carries an AeeActiveSession record in a serializable object. The constructor copies the
 * identifier and each session field whose IsNull flag is clear. CopyBack writes them all onto a
 * target session, placing the identifier in its OID. Because skipped fields keep their defaults, a
 * session read with no TokenExpDate is written back with DateTime.MinValue there.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class AeeActiveSessionDataObject
	{
		public Guid OBID
		{
			get
			{
				return m_OBID;
			}
			set
			{
				m_OBID = value;
			}
		}
		Guid m_OBID = Guid.Empty;
		
		private string m_ClientInformation;
		private string m_ClientIP;
		private DateTime m_DateCreated;
		private DateTime m_LastAccessed;
		private SystemEnum m_System;
		private string m_Token;
		private DateTime m_TokenExpDate;
		
		/// <summary>
		/// OBID is copied without a check, and the other seven fields only when they are not
		/// flagged null. A null copyFrom throws NullReferenceException.
		/// </summary>
		public AeeActiveSessionDataObject(AeeActiveSession copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.ClientInformation)
				m_ClientInformation = copyFrom.ClientInformation;
			if (!copyFrom.IsNull.ClientIP)
				m_ClientIP = copyFrom.ClientIP;
			if (!copyFrom.IsNull.DateCreated)
				m_DateCreated = copyFrom.DateCreated;
			if (!copyFrom.IsNull.LastAccessed)
				m_LastAccessed = copyFrom.LastAccessed;
			if (!copyFrom.IsNull.System)
				m_System = copyFrom.System;
			if (!copyFrom.IsNull.Token)
				m_Token = copyFrom.Token;
			if (!copyFrom.IsNull.TokenExpDate)
				m_TokenExpDate = copyFrom.TokenExpDate;
		}
		
		public AeeActiveSessionDataObject()
		{
		}

		/// <summary>
		/// Overwrites all seven fields and the identifier in one pass with no IsNull test, so any
		/// default held here replaces whatever copyTo had.
		/// </summary>
		public void CopyBack(AeeActiveSession copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.ClientInformation = m_ClientInformation;
			copyTo.ClientIP = m_ClientIP;
			copyTo.DateCreated = m_DateCreated;
			copyTo.LastAccessed = m_LastAccessed;
			copyTo.System = m_System;
			copyTo.Token = m_Token;
			copyTo.TokenExpDate = m_TokenExpDate;
		}

		public string ClientInformation
		{
			get
			{
				return m_ClientInformation;
			}
			set
			{
				m_ClientInformation = value;
			}
		}
		public string ClientIP
		{
			get
			{
				return m_ClientIP;
			}
			set
			{
				m_ClientIP = value;
			}
		}
		public DateTime DateCreated
		{
			get
			{
				return m_DateCreated;
			}
			set
			{
				m_DateCreated = value;
			}
		}
		public DateTime LastAccessed
		{
			get
			{
				return m_LastAccessed;
			}
			set
			{
				m_LastAccessed = value;
			}
		}
		public SystemEnum System
		{
			get
			{
				return m_System;
			}
			set
			{
				m_System = value;
			}
		}
		public string Token
		{
			get
			{
				return m_Token;
			}
			set
			{
				m_Token = value;
			}
		}
		public DateTime TokenExpDate
		{
			get
			{
				return m_TokenExpDate;
			}
			set
			{
				m_TokenExpDate = value;
			}
		}
	}
}
