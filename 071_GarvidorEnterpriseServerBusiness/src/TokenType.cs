namespace Garvidor.Enterprise.Server.Business.MUAssign
{
    // Enumeration to distinguish between Operand & Operator
    internal enum TokenType
    {
        TT_OPERATOR,
        TT_OPERAND
    }
}
