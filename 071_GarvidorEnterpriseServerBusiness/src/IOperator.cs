/*
 * An operator contract in which Eval combines a left and right operand into a result operand.
 */
namespace Garvidor.Enterprise.Server.Business.MUAssign
{
    internal interface IOperator
    {
        // Evaluate the Expression
        IOperand Eval(IOperand lhs, IOperand rhs);
    }
}
