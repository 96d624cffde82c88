/*
 * Mirrors a PasswordBlacklistGlobal entity, which has no company code, so it holds only the
 * identifier and the excluded word in serializable form. The copying constructor and CopyBack move
 * those two values between the entity and this object.
 */
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	using System;

	[Serializable()]
	public class PasswordBlacklistGlobalDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

		private string m_ExcludedWord;

		/// <summary>
		/// The identifier is copied without an IsNull check.
		/// </summary>
		public PasswordBlacklistGlobalDataObject(PasswordBlacklistGlobal copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!(copyFrom.IsNull.ExcludedWord)) m_ExcludedWord = copyFrom.ExcludedWord;
		}

		public PasswordBlacklistGlobalDataObject()
		{
		}

		public void CopyBack(PasswordBlacklistGlobal copyTo)
		{
			copyTo.OID.OBID = m_OBID;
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
