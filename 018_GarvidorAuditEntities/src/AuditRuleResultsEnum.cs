using System;

namespace Garvidor.AuditEntities
{
    /// <summary>
    /// Type safe definition of audit results.
    /// </summary>
    [Serializable]
    public enum AuditRuleResultsEnum
    {
        /// <summary>
        /// Uninitialised value
        /// </summary>
        Uninitialised = 0,

        /// <summary>
        /// Estimate passes audit
        /// </summary>
        Pass = 1,

        /// <summary>
        /// Estimate is warned by audit
        /// </summary>
        Warn = 2,

        /// <summary>
        /// Estimate has failed audit
        /// </summary>
        Fail = 3

    }
}
