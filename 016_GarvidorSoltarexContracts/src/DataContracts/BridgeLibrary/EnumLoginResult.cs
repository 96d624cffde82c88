/*
 * Lists ten login outcomes with explicit values 0 through 9; LoginOK, value 0, is the enum's
 * default value.
 */
namespace Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary
{
    public enum EnumLoginResult
    { 
        LoginOK = 0,
        LoginFailed = 1,
        LoginUnknown = 2,
        AccountLocked = 3,
        AccountSuspended = 4,
        AccountDeleted = 5,
        PasswordExpired = 6,
        LoginCompanyNoAccess = 7,
        LoginUserNoAccess = 8,
        LoginError = 9
    }
}
