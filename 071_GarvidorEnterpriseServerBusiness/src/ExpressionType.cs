/*
 * Flag values for expression kinds; each is a distinct bit, so kinds can be combined with OR.
 */
using System;

namespace Garvidor.Enterprise.Server.Business.MUAssign
{
    [Flags]
    internal enum ExpressionType
    {
        ET_ARITHMETIC = 1,
        ET_COMPARISON = 2,
        ET_LOGICAL = 4
    }

}
