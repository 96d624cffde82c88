using System;


namespace Garvidor.Common.Services.Authentication.Entities
{
    /// <summary>
    /// Defines whether the Business Role is active or inactive (i.e. whether this user 
    /// can log in).
    /// </summary>
    [Serializable]
    public enum AccessStatusEnum
    {
        /// <summary>
        /// Active.
        /// </summary>
        Active,
        /// <summary>
        /// Inactive (to be deprecated).
        /// </summary>
        Inactive,
        /// <summary>
        /// Suspended
        /// </summary>
        Suspended,
        /// <summary>
        /// Locked
        /// </summary>
        Locked,
        /// <summary>
        /// Deleted
        /// </summary>
        Deleted
    }

}
