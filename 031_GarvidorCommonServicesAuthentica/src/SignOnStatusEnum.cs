/*
 * Results a sign-on or password change can report; Uninitialised is zero, so a status never
 * assigned reads as neither success nor any named failure.
 */
using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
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
        EmailAddressNotRegistered = 11,
        CustomClientMessage = 12,
        // Statuses the ClaimsCentre desktop client tells apart
        SubscriptionExpired = 13,
        NoChangesRequired = 14
    }
}
