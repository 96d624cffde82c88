using System;

namespace Garvidor.AuditEntities
{
    /// <summary>
    /// Type safe definition of a Rule Class.
    /// </summary>
    [Serializable]
    public enum AuditRuleClassEnum
    {
        /// <summary>
        /// Rate Verification Rule
        /// </summary>
        RateRule = 0,

        /// <summary>
        /// Zone 99 Verification Rule
        /// </summary>
        Zone99Rule = 1,

        /// <summary>
        /// Basic Audit Rule
        /// </summary>
        BasicRule = 2,

        /// <summary>
        /// Uninitialised value
        /// </summary>
        Uninitialised = 3

    }
}
