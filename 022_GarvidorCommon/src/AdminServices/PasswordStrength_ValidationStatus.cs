/*
 * Password check results; Valid is zero, the default, and each other member names one failed rule.
 */
namespace Garvidor.Common.AdminServices
{
    public enum PasswordStrength_ValidationStatus
    {
        Valid,
        Failed_Length_TooShort,
        Failed_Length_TooLong,
        Failed_InvalidCharacters,
        Failed_TooFewLetters,
        Failed_TooFewNumbers,
        Failed_TooFewPunctuation
    }
}
