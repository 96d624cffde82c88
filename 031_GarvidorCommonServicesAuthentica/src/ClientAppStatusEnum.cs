/*
 * Approval states of a registered client application; zero, the default, is Pending.
 */
using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [Serializable]
    public enum ClientAppStatusEnum
    {
        Pending = 0,
        Accepted = 1,
        Rejected = 2,
        Deleted = 3,
        Suspended = 4
    }
}
