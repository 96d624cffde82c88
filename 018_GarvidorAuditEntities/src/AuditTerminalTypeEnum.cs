using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
    /// <summary>
    /// Type safe definition of audit terminal types.
    /// </summary>
    [Serializable]
    public enum AuditTerminalTypeEnum
    {
        /// <summary>
        /// Uninitialised value
        /// </summary>
        Uninitialised = 0,

        /// <summary>
        /// An Audit Code
        /// </summary>
        AuditCode = 1,

        /// <summary>
        /// A Bridge Code
        /// </summary>
        BridgeCode = 2,

        /// <summary>
        /// A Stats Code
        /// </summary>
        StatsCode = 3,

        /// <summary>
        /// An Engineer Id
        /// </summary>
        EngineerId = 4,

        /// <summary>
        /// A Repairer Id
        /// </summary>
        RepairerId = 5
    }
}
