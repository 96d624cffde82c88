/*
 * Sign-on outcome codes with explicit values 0 to 11, so each number stays fixed even if the
 * members are reordered. Many names match members of AuthResult.
 */
using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
    /// <summary>
    /// Sign-on status codes.
    /// </summary>
    [Serializable]
    public enum SignOnStatusEnum
    {
        Uninitialised = 0,
        Success = 1,
        InvalidCredentials = 2,
        UnprotectedResource = 3,
        ServiceFailure = 4,
        AccountLocked = 5,
        PasswordAlreadyUsed = 6,
        NoEmailForUser = 7,
        InvalidNewPassword = 8,
        AccountSuspended = 9,
        InvalidEmailAddress = 10,
        EmailAddressNotRegistered = 11
    }
}
