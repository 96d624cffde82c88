using System;

namespace Garvidor.Enterprise.Server.Business.MUAssign.Entities
{
    /// <summary>
    /// How an old-rule expression joins its linked left and right expressions.
    /// </summary>
    [Serializable]
    public enum MUAssignOperEnum
    {
        And,
        Or,
        Parenthesis
    }
}
