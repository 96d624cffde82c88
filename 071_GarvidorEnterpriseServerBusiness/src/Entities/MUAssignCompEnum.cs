/*
 * Lists the comparison kinds a rule expression can use; the aliases share values with the members
 * they equal.
 */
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
        In,
        // names of the old rule tables' comparisons (027)
        EqualsTo = Equals,
        NotEqualsTo = NotEquals,
        OneOf = In,
        /// <summary>
        /// Takes the value after OneOf, which is 9, so it differs from every other member.
        /// </summary>
        NotContains
    }
}
