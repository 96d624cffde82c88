using System;

namespace Garvidor.AuditEntities
{
    /// <summary>
    /// Type safe definition of the inteception copy mode.
    /// </summary>
    [Serializable]
    public enum AuditValidationCpyMdEnum
    {
        /// <summary>
        /// Uninitialised value
        /// </summary>
        Uninitialised = 0,
        /// <summary>
        /// Copy only the first version sent, discard later versions
        /// </summary>
        FirstVersionOnly = 1,
        /// <summary>
        /// Copy all versions of each assessment
        /// </summary>
        AllVersions = 2
    }
}
