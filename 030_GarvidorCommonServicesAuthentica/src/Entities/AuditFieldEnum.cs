using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
    /// <summary>
    /// Contains all audit trail action field codes
    /// </summary>
    [Serializable]
    public enum AuditFieldEnum : int
    {
        /// <summary>
        /// Corresponds to the login name field being changed.
        /// </summary>
        LoginName,
        /// <summary>
        /// Corresponds to the first name field being changed.
        /// </summary>
        FirstName,
        /// <summary>
        /// Corresponds to the email address field being changed.
        /// </summary>
        EmailAddress,
        /// <summary>
        /// Corresponds to the last name field being changed.
        /// </summary>
        LastName,
        /// <summary>
        /// Corresponds to the license count being changed.
        /// </summary>
        NumberOfLicences,
        /// <summary>
        /// Corresponds to a company's settings being changed.
        /// </summary>
        PasswordSettings
    }
}
