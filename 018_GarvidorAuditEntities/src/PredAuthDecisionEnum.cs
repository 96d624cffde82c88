using System;

namespace Garvidor.AuditEntities
{
    /// <summary>
    /// Type safe definition of PreAuth result options.
    /// </summary>
    [Serializable]
    public enum PredAuthDecisionEnum
    {
        /// <summary>
        /// Uninitialised Value
        /// </summary>
        Uninitialised = 0,

        /// <summary>
        /// FAIL
        /// </summary>
        Fail = 1,

        /// <summary>
        /// PASS
        /// </summary>
        Pass = 2,

        /// <summary>
        /// NOTKNOWN
        /// </summary>
        NotKnown = 3
    }
}
