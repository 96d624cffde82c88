using System;
using System.Text;

namespace Garvidor.Common.AdminServices
{
    /// <summary>
    /// The password policy of the administration services: length limits and the least number of
    /// letters, numbers and punctuation characters (from ValidPunctuationLetters) a password holds.
    /// Any other character makes the password invalid.
    /// </summary>
    public class PasswordStrength : IPasswordStrength
    {
        private string m_RejectedCharacters = "";

        public PasswordStrength(int minLength, int maxLength, int minLetters, int minNumbers, int minPunctuation)
        {
            MinLength = minLength;
            MaxLength = maxLength;
            MinLetters = minLetters;
            MinNumbers = minNumbers;
            MinPunctuation = minPunctuation;
            ValidPunctuationLetters = ",.;:!$%^&*()-+=[]{}@'#~/?\\";
        }

        public int MinLength { get; set; }

        public int MaxLength { get; set; }

        public int MinLetters { get; set; }

        public int MinNumbers { get; set; }

        public int MinPunctuation { get; set; }

        /// <summary>The characters of the last validated password that the policy does not know.</summary>
        public string RejectedCharacters
        {
            get { return m_RejectedCharacters; }
        }

        public string ValidPunctuationLetters { get; set; }

        public IPasswordValidationOutcome ValidatePasswordAgainstPolicy(string newPassword)
        {
            m_RejectedCharacters = "";
            if (newPassword.Length < MinLength)
                return CreateOutcome(PasswordStrength_ValidationStatus.Failed_Length_TooShort);
            if (newPassword.Length > MaxLength)
                return CreateOutcome(PasswordStrength_ValidationStatus.Failed_Length_TooLong);

            int letters = 0, numbers = 0, punctuation = 0;
            foreach (char c in newPassword)
            {
                if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z'))
                    letters++;
                else if (c >= '0' && c <= '9')
                    numbers++;
                else if (ValidPunctuationLetters != null && ValidPunctuationLetters.IndexOf(c) >= 0)
                    punctuation++;
                else
                    m_RejectedCharacters += c;
            }

            if (m_RejectedCharacters.Length > 0)
                return CreateOutcome(PasswordStrength_ValidationStatus.Failed_InvalidCharacters);
            if (letters < MinLetters)
                return CreateOutcome(PasswordStrength_ValidationStatus.Failed_TooFewLetters);
            if (numbers < MinNumbers)
                return CreateOutcome(PasswordStrength_ValidationStatus.Failed_TooFewNumbers);
            if (punctuation < MinPunctuation)
                return CreateOutcome(PasswordStrength_ValidationStatus.Failed_TooFewPunctuation);
            return CreateOutcome(PasswordStrength_ValidationStatus.Valid);
        }

        public IPasswordValidationOutcome CreateOutcome(PasswordStrength_ValidationStatus status)
        {
            return new ValidationOutcome(status, m_RejectedCharacters, ViolationMessage(status));
        }

        public string GenerateStrengthInstructions()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("Your password must be between {0} and {1} characters in length.\n", MinLength, MaxLength);
            if (MinLetters > 0)
                sb.AppendFormat("It must contain at least {0} letters.\n", MinLetters);
            if (MinNumbers > 0)
                sb.AppendFormat("It must contain at least {0} numbers.\n", MinNumbers);
            if (MinPunctuation > 0)
                sb.AppendFormat("It must contain at least {0} punctuation characters from the list \"{1}\".\n", MinPunctuation, ValidPunctuationLetters);
            return sb.ToString();
        }

        private string ViolationMessage(PasswordStrength_ValidationStatus status)
        {
            switch (status)
            {
                case PasswordStrength_ValidationStatus.Failed_Length_TooShort:
                    return string.Format("The password must be at least {0} characters long.", MinLength);
                case PasswordStrength_ValidationStatus.Failed_Length_TooLong:
                    return string.Format("The password must be at most {0} characters long.", MaxLength);
                case PasswordStrength_ValidationStatus.Failed_InvalidCharacters:
                    return string.Format("The password must not contain the characters \"{0}\".", m_RejectedCharacters);
                case PasswordStrength_ValidationStatus.Failed_TooFewLetters:
                    return string.Format("The password must contain at least {0} letters.", MinLetters);
                case PasswordStrength_ValidationStatus.Failed_TooFewNumbers:
                    return string.Format("The password must contain at least {0} numbers.", MinNumbers);
                case PasswordStrength_ValidationStatus.Failed_TooFewPunctuation:
                    return string.Format("The password must contain at least {0} punctuation characters.", MinPunctuation);
                default:
                    return "";
            }
        }

        private class ValidationOutcome : IPasswordValidationOutcome
        {
            private readonly PasswordStrength_ValidationStatus m_Status;
            private readonly string m_InvalidCharacters;
            private readonly string m_Message;

            public ValidationOutcome(PasswordStrength_ValidationStatus status, string invalidCharacters, string message)
            {
                m_Status = status;
                m_InvalidCharacters = invalidCharacters;
                m_Message = message;
            }

            public PasswordStrength_ValidationStatus Status
            {
                get { return m_Status; }
            }

            public string InvalidCharacters
            {
                get { return m_InvalidCharacters; }
            }

            public string PasswordPolicyViolationMessage
            {
                get { return m_Message; }
            }
        }
    }
}
