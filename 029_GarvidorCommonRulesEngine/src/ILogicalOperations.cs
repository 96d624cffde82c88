namespace Garvidor.Common.RulesEngine
{
    /// <summary>
    /// Logical Operations (implemented by rule operands)
    /// </summary>
    interface ILogicalOperations
    {
        IOperand OR(IOperand rhs);
        IOperand AND(IOperand rhs);
    }
}
