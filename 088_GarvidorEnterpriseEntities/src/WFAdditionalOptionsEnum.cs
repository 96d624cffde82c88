/*
 * Additional WF options; None is zero and SendToPool is one.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public enum WFAdditionalOptionsEnum
    {
        None = 0,
        SendToPool = 1,
    }
}
