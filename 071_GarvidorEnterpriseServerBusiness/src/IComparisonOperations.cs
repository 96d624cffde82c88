namespace Garvidor.Enterprise.Server.Business.MUAssign
{
    internal interface IComparisonOperations
    {
        // EqualTo Operator
        IOperand EqualTo(IOperand rhs);

        // NotEqualTo Operator
        IOperand NotEqualTo(IOperand rhs);

        // LessThan Operator
        IOperand LessThan(IOperand rhs);

        // LessThanOrEqualTo Operator
        IOperand LessThanOrEqualTo(IOperand rhs);

        // GreaterThan Operator
        IOperand GreaterThan(IOperand rhs);

        // GreaterThanOrEqualTo Operator
        IOperand GreaterThanOrEqualTo(IOperand rhs);
    }

}
