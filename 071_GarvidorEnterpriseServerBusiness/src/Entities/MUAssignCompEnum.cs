using System;

namespace Garvidor.Enterprise.Server.Business.MUAssign.Entities
{
    [Serializable]
    public enum MUAssignCompEnum
    {
        Equals,
        NotEquals,
        LessThan,
        LessThanOrEquals,
        GreaterThan,
        GreaterThanOrEquals,
        Contains,
        StartsWith,
        In
    }
}
