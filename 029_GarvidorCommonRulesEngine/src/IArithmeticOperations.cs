namespace Garvidor.Common.RulesEngine
{   
    /// <summary>
    /// Arithmetic Operations (implemented by rule operands)
    /// </summary>
    interface IArithmeticOperations
    {
        IOperand Plus(IOperand rhs);
        IOperand Minus(IOperand rhs);
        IOperand Multiply(IOperand rhs);
        IOperand Divide(IOperand rhs);
        IOperand Modulo(IOperand rhs);
    }
}
