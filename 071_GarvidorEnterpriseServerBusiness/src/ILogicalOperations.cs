/*
 * Declares OR and AND, each combining this operand with rhs into an IOperand result.
 */
namespace Garvidor.Enterprise.Server.Business.MUAssign
{
    internal interface ILogicalOperations
    {
        // OR Operator
        IOperand OR(IOperand rhs);

        // AND Operator
        IOperand AND(IOperand rhs);
	}
}
