/*
 * Reports whether each per-company password strength setting in a record's attribute table is
 * null. Its keys match the defaults helper plus CompanyCode and EnableCompanyBlacklistCheck, so a
 * caller can check field by field which rule values are set.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class PasswordStrengthRulesIsNull : IsNullHelper
	{
		public PasswordStrengthRulesIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
		 : base(attributes)
		{
		}

		public Boolean CompanyCode
		{
			get
			{
				return m_Attributes["CompanyCode"].Value == null;
			}
		}

		public Boolean EnableCompanyBlacklistCheck
		{
			get
			{
				// The company and global blacklist switches are separate keys and are tested
				// independently; a stored false in either gives false here.
				return m_Attributes["EnableCompanyBlacklistCheck"].Value == null;
			}
		}

		public Boolean EnableGlobalBlacklistCheck
		{
			get
			{
				return m_Attributes["EnableGlobalBlacklistCheck"].Value == null;
			}
		}

		public Boolean MaxLength
		{
			get
			{
				return m_Attributes["MaxLength"].Value == null;
			}
		}

		public Boolean MaxPunctuation
		{
			get
			{
				return m_Attributes["MaxPunctuation"].Value == null;
			}
		}

		public Boolean MinChangedChars
		{
			get
			{
				// Each key is matched exactly, so MinChangedChars and the other names must stay in
				// step with the stored attribute names.
				return m_Attributes["MinChangedChars"].Value == null;
			}
		}

		public Boolean MinLength
		{
			get
			{
				return m_Attributes["MinLength"].Value == null;
			}
		}

		public Boolean MinLetters
		{
			get
			{
				return m_Attributes["MinLetters"].Value == null;
			}
		}

		public Boolean MinNonLetters
		{
			get
			{
				return m_Attributes["MinNonLetters"].Value == null;
			}
		}

		public Boolean MinNumbers
		{
			get
			{
				return m_Attributes["MinNumbers"].Value == null;
			}
		}

		public Boolean MinPunctuation
		{
			get
			{
				return m_Attributes["MinPunctuation"].Value == null;
			}
		}

		public Boolean PasswordHistoryRetentionDays
		{
			get
			{
				// A retention of 0 days is a stored value and gives false; true means no number is
				// kept.
				return m_Attributes["PasswordHistoryRetentionDays"].Value == null;
			}
		}

		public Boolean RequireMixedCase
		{
			get
			{
				return m_Attributes["RequireMixedCase"].Value == null;
			}
		}

		public Boolean ValidPunctuationChars
		{
			get
			{
				return m_Attributes["ValidPunctuationChars"].Value == null;
			}
		}

	}
}
