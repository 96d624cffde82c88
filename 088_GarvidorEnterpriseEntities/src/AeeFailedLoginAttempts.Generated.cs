/*
 * Records one failed login (time, client address, login name and password string) taken from the
 * AeeFailedLoginAttempts entity and written back by CopyBack. Only values whose IsNull flag is
 * clear are copied in. CopyBack assigns all four values, so missing strings become null and a
 * missing date becomes DateTime.MinValue.
 */
using System;
using System.Data.Common;
using Garvidor.Common;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region AeeFailedLoginAttempts DataObject
	[Serializable]
	public class AeeFailedLoginAttemptsDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID { get { return m_OBID; } set { m_OBID = value; } }

		public AeeFailedLoginAttemptsDataObject(AeeFailedLoginAttempts copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.AttemptDate) m_AttemptDate = copyFrom.AttemptDate;
			// The client address is held as free text with no parsing or format check.
			if(!copyFrom.IsNull.ClientIP) m_ClientIP = copyFrom.ClientIP;
			if(!copyFrom.IsNull.Login_Name) m_Login_Name = copyFrom.Login_Name;
			if(!copyFrom.IsNull.Password) m_Password = copyFrom.Password;
		}
		public AeeFailedLoginAttemptsDataObject()
		{

		}

		public void CopyBack(AeeFailedLoginAttempts copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AttemptDate = m_AttemptDate;
			copyTo.ClientIP = m_ClientIP;
			copyTo.Login_Name = m_Login_Name;
			copyTo.Password = m_Password;
		}

		private System.DateTime m_AttemptDate;
		public System.DateTime AttemptDate
		{
			get { return m_AttemptDate; }
			set { m_AttemptDate = value; }
		}

		private string m_ClientIP;
		public string ClientIP
		{
			get { return m_ClientIP; }
			set { m_ClientIP = value; }
		}

		private string m_Login_Name;
		public string Login_Name
		{
			get { return m_Login_Name; }
			set { m_Login_Name = value; }
		}

		/// <summary>
		/// The string is kept exactly as the entity supplied it. Both directions copy it unchanged,
		/// and it is serialized with the other fields.
		/// </summary>
		private string m_Password;
		public string Password
		{
			get { return m_Password; }
			set { m_Password = value; }
		}
	} 
	#endregion
}
