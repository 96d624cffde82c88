/*
 * Holds a serializable copy of a PasswordHistory entity: its identifier, the date used and the
 * password string. Values come in through the copying constructor or the setters and go back to an
 * entity through CopyBack.
 */
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	using System;

	[Serializable()]
	public class PasswordHistoryDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

		private DateTime m_DateUsed;

		private string m_Password;

		public PasswordHistoryDataObject(PasswordHistory copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// A null DateUsed leaves m_DateUsed at DateTime.MinValue, and CopyBack then writes
			// that value rather than a null.
			if (!(copyFrom.IsNull.DateUsed)) m_DateUsed = copyFrom.DateUsed;
			if (!(copyFrom.IsNull.Password)) m_Password = copyFrom.Password;
		}

		public PasswordHistoryDataObject()
		{
		}

		public void CopyBack(PasswordHistory copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.DateUsed = m_DateUsed;
			copyTo.Password = m_Password;
		}

		// Property 'OBID'
		public System.Guid OBID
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

		// Property 'DateUsed'
		public DateTime DateUsed
		{
			get
			{
				return m_DateUsed;
			}
			set
			{
				m_DateUsed = value;
			}
		}

		// Property 'Password'
		public string Password
		{
			get
			{
				return m_Password;
			}
			set
			{
				m_Password = value;
			}
		}
	}
}
