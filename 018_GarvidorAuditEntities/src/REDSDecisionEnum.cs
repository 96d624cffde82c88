using System;

namespace Garvidor.AuditEntities
{
    /// <summary>
    /// Type safe definition of REDS decision values.
    /// </summary>
    [Serializable]
    public enum REDSDecisionEnum
    {
        /// <summary>
        /// Uninitialised Value
        /// </summary>
        Uninitialised = 0,

        /// <summary>
        /// Fast Track decision option
        /// </summary>
        Fasttrack = 1,

        /// <summary>
        /// Review decision option
        /// </summary>
        Review = 2,

        /// <summary>
        /// Full Review decision
        /// </summary>
        Fullreview = 3,

        /// <summary>
        /// Unknown decision option
        /// </summary>
        Unknown = 4
    }
}
