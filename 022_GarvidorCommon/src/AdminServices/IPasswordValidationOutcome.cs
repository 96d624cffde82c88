/*
 * Result of a password policy check: status, offending characters and violation message.
 */
namespace Garvidor.Common.AdminServices
{
    public interface IPasswordValidationOutcome
    {
        PasswordStrength_ValidationStatus Status { get; }
        string InvalidCharacters { get; }
        string PasswordPolicyViolationMessage { get; }
    }
}
