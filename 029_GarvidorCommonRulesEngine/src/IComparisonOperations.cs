/*
 * Lists the comparison methods an operand offers; each takes the right-hand operand and returns a
 * new operand, which RPNParser's operands make a bool.
 */
namespace Garvidor.Common.RulesEngine
{
    /// <summary>
    /// Comparison Operations (implemented by rule operands)
    /// </summary>
    interface IComparisonOperations
    {
        IOperand EqualTo(IOperand rhs);
        IOperand NotEqualTo(IOperand rhs);
        IOperand LessThan(IOperand rhs);
        IOperand LessThanOrEqualTo(IOperand rhs);
        IOperand GreaterThan(IOperand rhs);
        IOperand GreaterThanOrEqualTo(IOperand rhs);
    }
}
