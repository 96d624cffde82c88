using System;

namespace Garvidor.AuditEntities
{
    /// <summary>
    /// Type safe definition of the limit type used for zone 99 verification.
    /// </summary>
    [Serializable]
    public enum Zone99LimitTypeEnum
    {
        /// <summary>
        /// Uses monetary values for limitting
        /// </summary>
        Monetary = 0,

        /// <summary>
        /// Uses workunits for limitting
        /// </summary>
        Workunits = 1,

        /// <summary>
        /// Uses both monetary values and workunits for limitting
        /// </summary>
        Both = 2,


    }
}
