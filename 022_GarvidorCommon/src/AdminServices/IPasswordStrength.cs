/*
 * Declares a configurable password policy with length, letter, number and punctuation limits, plus
 * validation that yields an outcome and text describing the rules.
 */
namespace Garvidor.Common.AdminServices
{
    public interface IPasswordStrength
    {
        int MinLength { get; set; }

        int MaxLength { get; set; }

        int MinLetters { get; set; }

        int MinNumbers { get; set; }

        int MinPunctuation { get; set; }

        /// <summary>
        /// Read-only here, unlike the other limits.
        /// </summary>
        string RejectedCharacters { get; }

        string ValidPunctuationLetters { get; set; }

        IPasswordValidationOutcome ValidatePasswordAgainstPolicy(string newPassword);

        IPasswordValidationOutcome CreateOutcome(PasswordStrength_ValidationStatus status);

        string GenerateStrengthInstructions();
    }
}
