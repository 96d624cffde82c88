/*
 * Reports, field by field, whether the default password strength settings held in a record's
 * attribute table are null. It covers the same keys as the per-company rules helper, apart from
 * CompanyCode and EnableCompanyBlacklistCheck. Each getter reads its entry from the table on every
 * call.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class PasswordStrengthDefaultsIsNull : IsNullHelper
	{
		public PasswordStrengthDefaultsIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
		 : base(attributes)
		{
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
				// A stored limit of zero is not null, so a MaxLength of 0 gives false; only an
				// absent value gives true.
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
				// An empty ValidPunctuationChars string also gives false, since only null counts.
				return m_Attributes["ValidPunctuationChars"].Value == null;
			}
		}

	}
}
