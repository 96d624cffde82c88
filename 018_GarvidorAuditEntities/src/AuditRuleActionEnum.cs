using System;

namespace Garvidor.AuditEntities
{
    /// <summary>
    /// Type safe definition of RuleAction.
    /// </summary>
    [Serializable]
    public enum AuditRuleActionEnum
    {
        /// <summary>
        /// Uninitialised setting
        /// </summary>
        Uninitialised = 0,

        /// <summary>
        /// Rule is disabled
        /// </summary>
        Disabled = 1,

        /// <summary>
        /// Rule should issue a warning
        /// </summary>
        Warn = 2,

        /// <summary>
        /// Rule should issue a error
        /// </summary>
        Fail = 3,

        /// <summary>
        /// Rule issues a custom error message invented by the user!
        /// </summary>
        Custom = 4
    }
}
