/*
 * Carries a PasswordBlacklist entity's identifier, company code and excluded word as a plain
 * serializable object. Build it from an entity to read the values, then call CopyBack to write
 * them onto an entity, whether or not they were edited.
 */
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	using System;

	[Serializable()]
	public class PasswordBlacklistDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

		private string m_CompanyCode;

		private string m_ExcludedWord;

		public PasswordBlacklistDataObject(PasswordBlacklist copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!(copyFrom.IsNull.CompanyCode)) m_CompanyCode = copyFrom.CompanyCode;
			if (!(copyFrom.IsNull.ExcludedWord)) m_ExcludedWord = copyFrom.ExcludedWord;
		}

		public PasswordBlacklistDataObject()
		{
		}

		public void CopyBack(PasswordBlacklist copyTo)
		{
			// Both strings are assigned as they are, so a value that was skipped as null on the
			// way in is written back as null.
			copyTo.OID.OBID = m_OBID;
			copyTo.CompanyCode = m_CompanyCode;
			copyTo.ExcludedWord = m_ExcludedWord;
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

		// Property 'CompanyCode'
		public string CompanyCode
		{
			get
			{
				return m_CompanyCode;
			}
			set
			{
				m_CompanyCode = value;
			}
		}

		// Property 'ExcludedWord'
		public string ExcludedWord
		{
			get
			{
				return m_ExcludedWord;
			}
			set
			{
				m_ExcludedWord = value;
			}
		}
	}
}
