/*
 * Carries the password strength rules of a PasswordStrengthRules entity, together with a company
 * code, in serializable form. Besides the same settings that PasswordStrengthDefaultsDataObject
 * holds, it has a separate switch for the company blacklist check alongside the global one. The
 * copying constructor copies each entity value that is not null, the properties expose the values,
 * and CopyBack writes all fifteen back in the order they are declared.
 */
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	using System;

	[Serializable()]
	public class PasswordStrengthRulesDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

		/// <summary>
		/// This is null when the entity's CompanyCode is null, and CopyBack writes the null back.
		/// </summary>
		private string m_CompanyCode;

		/// <summary>
		/// The two blacklist flags are independent of each other, and each falls back to false when
		/// it is null on the entity.
		/// </summary>
		private bool m_EnableCompanyBlacklistCheck;

		private bool m_EnableGlobalBlacklistCheck;

		/// <summary>
		/// Like the other int limits below, this is 0 when the entity value is null, so a round
		/// trip through this object turns a null into 0.
		/// </summary>
		private int m_MaxLength;

		private int m_MaxPunctuation;

		private int m_MinChangedChars;

		private int m_MinLength;

		private int m_MinLetters;

		private int m_MinNonLetters;

		private int m_MinNumbers;

		private int m_MinPunctuation;

		/// <summary>
		/// This is a count of days held as a plain int, with no range check in this class.
		/// </summary>
		private int m_PasswordHistoryRetentionDays;

		private bool m_RequireMixedCase;

		/// <summary>
		/// This holds the allowed punctuation as one string and is null if the entity had none.
		/// </summary>
		private string m_ValidPunctuationChars;

		public PasswordStrengthRulesDataObject(PasswordStrengthRules copyFrom)
		{
			// OBID is read with no IsNull test, while each of the fourteen fields after it is
			// guarded, and a guarded field that is null keeps its default value.
			m_OBID = copyFrom.OBID;
			if (!(copyFrom.IsNull.CompanyCode)) m_CompanyCode = copyFrom.CompanyCode;
			if (!(copyFrom.IsNull.EnableCompanyBlacklistCheck)) m_EnableCompanyBlacklistCheck = copyFrom.EnableCompanyBlacklistCheck;
			if (!(copyFrom.IsNull.EnableGlobalBlacklistCheck)) m_EnableGlobalBlacklistCheck = copyFrom.EnableGlobalBlacklistCheck;
			if (!(copyFrom.IsNull.MaxLength)) m_MaxLength = copyFrom.MaxLength;
			if (!(copyFrom.IsNull.MaxPunctuation)) m_MaxPunctuation = copyFrom.MaxPunctuation;
			if (!(copyFrom.IsNull.MinChangedChars)) m_MinChangedChars = copyFrom.MinChangedChars;
			if (!(copyFrom.IsNull.MinLength)) m_MinLength = copyFrom.MinLength;
			if (!(copyFrom.IsNull.MinLetters)) m_MinLetters = copyFrom.MinLetters;
			if (!(copyFrom.IsNull.MinNonLetters)) m_MinNonLetters = copyFrom.MinNonLetters;
			if (!(copyFrom.IsNull.MinNumbers)) m_MinNumbers = copyFrom.MinNumbers;
			if (!(copyFrom.IsNull.MinPunctuation)) m_MinPunctuation = copyFrom.MinPunctuation;
			if (!(copyFrom.IsNull.PasswordHistoryRetentionDays)) m_PasswordHistoryRetentionDays = copyFrom.PasswordHistoryRetentionDays;
			if (!(copyFrom.IsNull.RequireMixedCase)) m_RequireMixedCase = copyFrom.RequireMixedCase;
			if (!(copyFrom.IsNull.ValidPunctuationChars)) m_ValidPunctuationChars = copyFrom.ValidPunctuationChars;
		}

		/// <summary>
		/// This leaves OBID at Guid.Empty, strings null, numbers 0 and flags false until the
		/// setters fill them.
		/// </summary>
		public PasswordStrengthRulesDataObject()
		{
		}

		public void CopyBack(PasswordStrengthRules copyTo)
		{
			// This writes the identifier through copyTo.OID and then assigns each field without
			// checking it, so the target ends up with this object's values, default values
			// included.
			copyTo.OID.OBID = m_OBID;
			copyTo.CompanyCode = m_CompanyCode;
			copyTo.EnableCompanyBlacklistCheck = m_EnableCompanyBlacklistCheck;
			copyTo.EnableGlobalBlacklistCheck = m_EnableGlobalBlacklistCheck;
			copyTo.MaxLength = m_MaxLength;
			copyTo.MaxPunctuation = m_MaxPunctuation;
			copyTo.MinChangedChars = m_MinChangedChars;
			copyTo.MinLength = m_MinLength;
			copyTo.MinLetters = m_MinLetters;
			copyTo.MinNonLetters = m_MinNonLetters;
			copyTo.MinNumbers = m_MinNumbers;
			copyTo.MinPunctuation = m_MinPunctuation;
			copyTo.PasswordHistoryRetentionDays = m_PasswordHistoryRetentionDays;
			copyTo.RequireMixedCase = m_RequireMixedCase;
			copyTo.ValidPunctuationChars = m_ValidPunctuationChars;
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

		// Property 'EnableCompanyBlacklistCheck'
		public bool EnableCompanyBlacklistCheck
		{
			get
			{
				return m_EnableCompanyBlacklistCheck;
			}
			set
			{
				m_EnableCompanyBlacklistCheck = value;
			}
		}

		// Property 'EnableGlobalBlacklistCheck'
		public bool EnableGlobalBlacklistCheck
		{
			get
			{
				return m_EnableGlobalBlacklistCheck;
			}
			set
			{
				m_EnableGlobalBlacklistCheck = value;
			}
		}

		// Property 'MaxLength'
		public int MaxLength
		{
			get
			{
				return m_MaxLength;
			}
			set
			{
				m_MaxLength = value;
			}
		}

		// Property 'MaxPunctuation'
		public int MaxPunctuation
		{
			get
			{
				return m_MaxPunctuation;
			}
			set
			{
				m_MaxPunctuation = value;
			}
		}

		// Property 'MinChangedChars'
		public int MinChangedChars
		{
			get
			{
				return m_MinChangedChars;
			}
			set
			{
				m_MinChangedChars = value;
			}
		}

		// Property 'MinLength'
		public int MinLength
		{
			get
			{
				return m_MinLength;
			}
			set
			{
				m_MinLength = value;
			}
		}

		// Property 'MinLetters'
		public int MinLetters
		{
			get
			{
				return m_MinLetters;
			}
			set
			{
				m_MinLetters = value;
			}
		}

		// Property 'MinNonLetters'
		public int MinNonLetters
		{
			get
			{
				return m_MinNonLetters;
			}
			set
			{
				m_MinNonLetters = value;
			}
		}

		// Property 'MinNumbers'
		public int MinNumbers
		{
			get
			{
				return m_MinNumbers;
			}
			set
			{
				m_MinNumbers = value;
			}
		}

		// Property 'MinPunctuation'
		public int MinPunctuation
		{
			get
			{
				return m_MinPunctuation;
			}
			set
			{
				m_MinPunctuation = value;
			}
		}

		// Property 'PasswordHistoryRetentionDays'
		public int PasswordHistoryRetentionDays
		{
			get
			{
				return m_PasswordHistoryRetentionDays;
			}
			set
			{
				m_PasswordHistoryRetentionDays = value;
			}
		}

		// Property 'RequireMixedCase'
		public bool RequireMixedCase
		{
			get
			{
				return m_RequireMixedCase;
			}
			set
			{
				m_RequireMixedCase = value;
			}
		}

		// Property 'ValidPunctuationChars'
		public string ValidPunctuationChars
		{
			get
			{
				return m_ValidPunctuationChars;
			}
			set
			{
				m_ValidPunctuationChars = value;
			}
		}
	}
}
