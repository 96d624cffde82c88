using System;


namespace Garvidor.Common.Services.Authentication.Entities
{
    /// <summary>
    /// Defines whether the Business Role is a User or Company.
    /// </summary>
    [Serializable]
    public enum BusinessRoleTypeEnum
    {
        User = 2,
        Company = 1,
        Service = 3,

        Uninitialised = 0
    }
}
