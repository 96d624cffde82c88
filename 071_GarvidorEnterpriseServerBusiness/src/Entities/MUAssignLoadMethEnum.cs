/*
 * A serializable two-value choice between Current (0) and Future (1).
 */
using System;

namespace Garvidor.Enterprise.Server.Business.MUAssign.Entities
{
    [Serializable]
    public enum MUAssignLoadMethEnum
    {
        Current,
        Future
    }
}
