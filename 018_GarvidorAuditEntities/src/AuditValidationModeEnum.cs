using System;

namespace Garvidor.AuditEntities
{
    /// <summary>
    /// Type safe definition of interception mode.
    /// </summary>
    [Serializable]
    public enum AuditValidationModeEnum
    {
        /// <summary>
        /// Uninitialised value
        /// </summary>
        Uninitialised = 0,

        /// <summary>
        /// Interception true, site will stop the assessment method
        /// </summary>
        Intercept = 1,

        /// <summary>
        /// Copy to monitor site
        /// </summary>
        Copy = 2
    }
}
