/*
 * A plain data holder for one user role record. Every property is an auto-property with no logic
 * or validation.
 */
using System;

namespace Garvidor.Enterprise.Common.WebReports.Models
{
    public class AeeBusRoleModel
    {
        public string AeeBusRoleStatus { get; set; }

        public string AeeBusRoleType { get; set; }

        public string CountryState { get; set; }

        /// <summary>
        /// This is nullable, so an expiry that was never set stays null instead of
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? PasswordExpiry { get; set; }

        public string TimeZone { get; set; }

        public string WfDefinition { get; set; }

        /// <summary>
        /// This flag and the two counts below are value types, so an instance that was never filled
        /// reports false and 0 rather than "no value".
        /// </summary>
        public bool IsCoAdministrator { get; set; }

        public int IncorrectLoginCount { get; set; }

        public int MuaMaxWorkload { get; set; }

        public string Description { get; set; }

        public string Email { get; set; }

        public string Firstname { get; set; }

        public string Lastname { get; set; }

        public string LoginName { get; set; }

        public string Password { get; set; }
    }
}
