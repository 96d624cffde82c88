using System;

namespace Garvidor.Common.RulesEngine
{    
    [Flags]
    public enum RPNParserOptions
    {
        Default = 0x0000000,
        IgnoreEmptyTokens = 0x00000001            
    }
    
    #region Value types
    /// <summary>
    /// Operand Token
    /// </summary>
    internal enum TokenType
    { 
        TT_OPERATOR, 
        TT_OPERAND
    }
    
    /// <summary>
    /// Expression type
    /// </summary>
    [Flags]
    internal enum ExpressionType 
    { 
        ET_ARITHMETIC = 0x0001,
        ET_COMPARISON = 0x0002,
        ET_LOGICAL    = 0x0004
    }
    #endregion    
}
