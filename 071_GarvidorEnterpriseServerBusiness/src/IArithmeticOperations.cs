namespace Garvidor.Enterprise.Server.Business.MUAssign
{
    internal interface IArithmeticOperations
    {
        // Plus Operator
        IOperand Plus(IOperand rhs);

        // Minus Operator
        IOperand Minus(IOperand rhs);

        // Multiply Operator
        IOperand Multiply(IOperand rhs);

        // Divide Operator
        IOperand Divide(IOperand rhs);

        // Modulo Operator
        IOperand Modulo(IOperand rhs);
    }
}
