/*
 * Serializable copy of a SignOnDetails entity that carries company code, user name, password and
 * remember-me flag between layers. The constructor takes only fields not flagged null, and
 * CopyBack writes all of them back, including defaults for skipped ones.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	#region SignOnDetailsDataObject	
	[Serializable]
	public class SignOnDetailsDataObject
	{
		private string m_CompanyCode;
		private string m_Password;
		private bool m_RememberMe;
		private string m_Username;
		private Guid m_OBID = Guid.Empty;

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// A field flagged null keeps its default, which is null for the three strings and false
		/// for RememberMe.
		/// </summary>
		public SignOnDetailsDataObject(SignOnDetails copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (copyFrom.IsNull.CompanyCode == false)				m_CompanyCode = copyFrom.CompanyCode;
			if (copyFrom.IsNull.Password == false)				m_Password = copyFrom.Password;
			if (copyFrom.IsNull.RememberMe == false)				m_RememberMe = copyFrom.RememberMe;
			if (copyFrom.IsNull.Username == false)				m_Username = copyFrom.Username;
		}
	
		public SignOnDetailsDataObject()
		{
		}
		
		/// <summary>
		/// Password is written back as held, alongside the OID identifier, and a null string here
		/// replaces the target's value.
		/// </summary>
		public void CopyBack(SignOnDetails copyTo)										
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.CompanyCode = m_CompanyCode;
			copyTo.Password = m_Password;
			copyTo.RememberMe = m_RememberMe;
			copyTo.Username = m_Username;
		}
		
		public string CompanyCode
		{
			get { return m_CompanyCode; }
			set { m_CompanyCode = value; }
		}
		
		public string Password
		{
			get { return m_Password; }
			set { m_Password = value; }
		}
		
		public bool RememberMe
		{
			get { return m_RememberMe; }
			set { m_RememberMe = value; }
		}
		
		public string Username
		{
			get { return m_Username; }
			set { m_Username = value; }
		}
	}
	#endregion
}
