/*
 * Result codes for a password renewal attempt, where success and each failure reason carry their
 * own fixed hex value.
 */
namespace Garvidor.Enterprise.Common.ReportClass.Utils
{
    public enum RenewPasswordResult
    {
        InvalidSession = 0x4002,
        PasswordChanged = 0x5101,
        PasswordsDontMatch = 0x4017,
        PasswordAlreadyUsed = 0x4018,
        PasswordDoesNotConform = 0x4019,
        InvalidCurrentPassword = 0x401a,
        PasswordNotDifferentEnough = 0x401b
    }
}
