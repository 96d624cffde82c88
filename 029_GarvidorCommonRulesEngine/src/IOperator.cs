/*
 * A binary operator that combines a left and a right operand into one result operand.
 */
namespace Garvidor.Common.RulesEngine
{
    interface IOperator
    {
        IOperand Eval(IOperand lhs, IOperand rhs);
    }
}
