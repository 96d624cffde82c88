/*
 * Evaluates infix expression strings in two passes: a shunting-yard pass turns the text into a
 * postfix list of trimmed operand strings and Operator objects, and a stack pass reduces that list
 * to one value. Each operand string becomes an Operand of the requested type, or takes its raw
 * value from the hashtable when bFormula is set. Each Operator pops two operands and calls the
 * matching interface method on the left one. Arithmetic keeps the expression's type, while
 * comparison and logical operators yield bool operands, so "1 + 2 > 2 && 3 == 3" ends in a bool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Garvidor.Common.RulesEngine
{    
    /// <summary>
    /// Option flags read while building the postfix list; IgnoreEmptyTokens inserts an empty
    /// operand where one is missing instead of throwing.
    /// </summary>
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

    /// <summary>
    /// Operand of an expression (values and the results of operators).
    /// </summary>
    internal interface IOperand
    {
        /// <summary>
        /// The raw value: a value of the expression's type, a bool from a comparison or logical
        /// operator, or null for an empty operand of a reference type.
        /// </summary>
        object Value { get; }
    }

    /// <summary>
    /// Evaluates infix expressions (operands separated by + - * / % == != &lt; &lt;= &gt; &gt;= &amp;&amp; || and
    /// parentheses) by converting them to reverse polish notation. Operands are read as the given type:
    /// numbers, strings (unquoted text), dates as yyyyMMddTHH:mm:ss, booleans.
    /// </summary>
    public class RPNParser
    {
        /// <summary>
        /// Decides whether a missing operand throws or is filled with an empty string.
        /// </summary>
        private readonly RPNParserOptions m_Options;

        public RPNParser()
            : this(RPNParserOptions.Default)
        {
        }

        public RPNParser(RPNParserOptions options)
        {
            m_Options = options;
        }

        /// <summary>
        /// Resolves the TypeCode to a System type by name, e.g. TypeCode.Int32 gives "System.Int32"
        /// and so typeof(int); a name with no such type, such as "System.Empty", gives null, which
        /// the main overload treats as string.
        /// </summary>
        public object EvaluateExpression(string szExpr, TypeCode varType, bool bFormula, Hashtable htValues)
        {
            return EvaluateExpression(szExpr, Type.GetType("System." + varType.ToString()), bFormula, htValues);
        }

        public object EvaluateExpression(string szExpr, Type varType)
        {
            return EvaluateExpression(szExpr, varType, false, null);
        }

        /// <summary>
        /// Evaluates the expression. With bFormula, operands named in htValues take their values from it.
        /// Returns a bool for comparisons and logical operators, else a value of varType.
        /// </summary>
        public object EvaluateExpression(string szExpr, Type varType, bool bFormula, Hashtable htValues)
        {
            // A null type means operands are kept as text.
            if (varType == null)
                varType = typeof(string);
            ArrayList postFix = GetPostFixNotation(szExpr);
            Stack<IOperand> stack = new Stack<IOperand>();
            // Tokens arrive in postfix order; e.g. "1 + 2 * 3" yields 1 2 3 * +, so * pops 3 and 2
            // and pushes 6, and + pops 6 and 1 and pushes 7.
            foreach (object token in postFix)
            {
                if (token is Operator)
                {
                    // Every operator is binary, so fewer than two stacked operands means the
                    // postfix list is malformed.
                    if (stack.Count < 2)
                        throw new RulesEngineException("Missing operand for operator " + ((Operator)token).Symbol + " in expression: " + szExpr);
                    // The top of the stack is the right operand, so "5 - 2" is computed as 5 minus
                    // 2.
                    IOperand rhs = stack.Pop();
                    IOperand lhs = stack.Pop();
                    stack.Push(((Operator)token).Eval(lhs, rhs));
                }
                else
                {
                    // With bFormula, a hashtable key equal to the operand text supplies the value,
                    // which is wrapped as given without conversion to varType.
                    string text = (string)token;
                    if (bFormula && htValues != null && htValues.ContainsKey(text))
                        stack.Push(new Operand(htValues[text], varType));
                    else
                        stack.Push(Operand.Parse(text, varType));
                }
            }
            // Anything but exactly one leftover value is rejected; an empty expression leaves
            // none.
            if (stack.Count != 1)
                throw new RulesEngineException("Invalid expression: " + szExpr);
            IOperand result = stack.Pop();
            bool b;
            // A lone operand with no operator whose text reads as a boolean is returned as a bool,
            // e.g. "True" under the string type gives true, so single-token rules still yield a
            // bool.
            if (!(result.Value is bool) && postFix.Count == 1 && bool.TryParse(Convert.ToString(result.Value, CultureInfo.InvariantCulture).Trim(), out b))
                return b;
            return result.Value;
        }

        /// <summary>
        /// Splits the expression into operand strings and Operators in postfix order (shunting-yard).
        /// </summary>
        private ArrayList GetPostFixNotation(string szExpr)
        {
            // output collects postfix tokens, ops holds pending Operators and "(" markers, and
            // operand gathers characters of the current operand until an operator or parenthesis
            // ends it.
            ArrayList output = new ArrayList();
            Stack<object> ops = new Stack<object>();
            StringBuilder operand = new StringBuilder();
            // True at the start and after an operator; cleared when an operand is flushed or a
            // group closes.
            bool expectOperand = true;
            int i = 0;
            while (i < szExpr.Length)
            {
                char c = szExpr[i];
                // A '-' where an operand is expected and none has begun is not matched as an
                // operator, so it becomes part of the operand: "-3 * 2" reads "-3", and "2 * -3"
                // reads "-3".
                Operator op = (expectOperand && operand.ToString().Trim().Length == 0 && c == '-') ? null : Operator.Match(szExpr, i);
                // '(' opens a group only before any operand text; after operand text it matches
                // nothing and is appended to the operand.
                if (c == '(' && operand.ToString().Trim().Length == 0)
                {
                    ops.Push("(");
                    i++;
                }
                else if (c == ')')
                {
                    FlushOperand(output, operand, ref expectOperand);
                    // Closing a group moves operators down to the matching "(" into the output and
                    // then discards the marker.
                    while (ops.Count > 0 && !"(".Equals(ops.Peek()))
                        output.Add(ops.Pop());
                    if (ops.Count == 0)
                        throw new RulesEngineException("Unbalanced parentheses in expression: " + szExpr);
                    ops.Pop();
                    // A closed group counts as an operand, so a following '-' is read as binary
                    // minus.
                    expectOperand = false;
                    i++;
                }
                else if (op != null)
                {
                    // Flushing first places the pending operand ahead of this operator in postfix
                    // order.
                    FlushOperand(output, operand, ref expectOperand);
                    // Still expecting an operand here means a leading operator or two operators in
                    // a row, e.g. "* 2"; with IgnoreEmptyTokens an empty string fills the gap and
                    // later parses to the type's default.
                    if (expectOperand)
                    {
                        if ((m_Options & RPNParserOptions.IgnoreEmptyTokens) == 0)
                            throw new RulesEngineException("Missing operand before " + op.Symbol + " in expression: " + szExpr);
                        output.Add("");
                    }
                    // Operators of equal or higher precedence are popped first, so operators of
                    // one level group left to right: "8 - 3 - 2" gives 8 3 - 2 -, which is 3.
                    while (ops.Count > 0 && ops.Peek() is Operator && ((Operator)ops.Peek()).Precedence >= op.Precedence)
                        output.Add(ops.Pop());
                    ops.Push(op);
                    expectOperand = true;
                    // Skips the whole symbol, two characters for "<=", "==" and the like.
                    i += op.Symbol.Length;
                }
                else
                {
                    // Any other character, spaces included, joins the operand; trimming happens on
                    // flush, so inner spaces stay, as in "a b".
                    operand.Append(c);
                    i++;
                }
            }
            FlushOperand(output, operand, ref expectOperand);
            // The expression ended right after an operator, e.g. "1 +"; an empty expression has no
            // output and fails later in evaluation instead.
            if (expectOperand && output.Count > 0)
            {
                if ((m_Options & RPNParserOptions.IgnoreEmptyTokens) == 0)
                    throw new RulesEngineException("Missing operand at the end of expression: " + szExpr);
                output.Add("");
            }
            // A "(" still on the stack never met its ')'.
            while (ops.Count > 0)
            {
                object o = ops.Pop();
                if (!(o is Operator))
                    throw new RulesEngineException("Unbalanced parentheses in expression: " + szExpr);
                output.Add(o);
            }
            return output;
        }

        /// <summary>
        /// Moves the trimmed pending text to the output and clears the buffer; whitespace-only text
        /// is dropped and leaves expectOperand unchanged.
        /// </summary>
        private static void FlushOperand(ArrayList output, StringBuilder operand, ref bool expectOperand)
        {
            string text = operand.ToString().Trim();
            operand.Length = 0;
            if (text.Length > 0)
            {
                output.Add(text);
                expectOperand = false;
            }
        }

        /// <summary>
        /// A value of the expression's type.
        /// </summary>
        private class Operand : IOperand, IArithmeticOperations, IComparisonOperations, ILogicalOperations
        {
            /// <summary>
            /// Values taken from the hashtable are stored as given, so the runtime type of m_Value
            /// may differ from m_Type, which drives arithmetic conversion.
            /// </summary>
            private readonly object m_Value;
            private readonly Type m_Type;

            public Operand(object value, Type type)
            {
                m_Value = value;
                m_Type = type;
            }

            public object Value
            {
                get { return m_Value; }
            }

            /// <summary>
            /// Converts operand text by the expression type: strings are kept as written, empty
            /// text becomes a default, dates use one exact format, boolean literals stay bool, and
            /// anything else goes through Convert.ChangeType.
            /// </summary>
            public static Operand Parse(string text, Type type)
            {
                if (type == typeof(string))
                    return new Operand(text, type);
                // Empty text comes from IgnoreEmptyTokens; value types get their default, e.g. 0
                // for int or false for bool, and other reference types get null.
                if (text.Length == 0)
                    return new Operand(type.IsValueType ? Activator.CreateInstance(type) : null, type);
                if (type == typeof(DateTime))
                {
                    // Text beginning with an all-zero date part maps to DateTime.MinValue; other
                    // dates must match yyyyMMddTHH:mm:ss exactly, or ParseExact throws.
                    if (text.StartsWith("00000000"))
                        return new Operand(DateTime.MinValue, type);
                    return new Operand(DateTime.ParseExact(text, "yyyyMMddTHH:mm:ss", CultureInfo.InvariantCulture), type);
                }
                bool b;
                // Under a non-bool type, "true" or "false" becomes a bool operand, so boolean
                // literals keep their type inside numeric or date expressions.
                if (type != typeof(bool) && bool.TryParse(text, out b))
                    return new Operand(b, typeof(bool));
                // Invariant culture means "1.5" reads with a period whatever the locale; text that
                // does not fit the type throws from Convert.ChangeType.
                return new Operand(Convert.ChangeType(text, type, CultureInfo.InvariantCulture), type);
            }

            /// <summary>
            /// Picks the comparison by the values present: a string on either side gives an ordinal
            /// string compare, so "10" sorts before "9"; bool and DateTime left sides convert the
            /// right to their type; everything else compares as decimal, so int 2 equals double
            /// 2.0.
            /// </summary>
            private int CompareTo(IOperand rhs)
            {
                if (m_Value is string || rhs.Value is string)
                    return string.CompareOrdinal(Convert.ToString(m_Value, CultureInfo.InvariantCulture), Convert.ToString(rhs.Value, CultureInfo.InvariantCulture));
                // Null sorts first: 0 - 1 = -1 when only the left is null, 1 - 0 = 1 when only the
                // right is, 0 when both are.
                if (m_Value == null || rhs.Value == null)
                    return (m_Value == null ? 0 : 1) - (rhs.Value == null ? 0 : 1);
                if (m_Value is bool || m_Value is DateTime)
                    return ((IComparable)m_Value).CompareTo(Convert.ChangeType(rhs.Value, m_Value.GetType(), CultureInfo.InvariantCulture));
                return Convert.ToDecimal(m_Value, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(rhs.Value, CultureInfo.InvariantCulture));
            }

            /// <summary>
            /// Works in decimal whatever the type and converts back to the left operand's m_Type;
            /// e.g. under int, 7 / 2 is 3.5m, which Convert.ChangeType rounds to 4; a zero divisor
            /// throws DivideByZeroException.
            /// </summary>
            private IOperand Arithmetic(IOperand rhs, char op)
            {
                // String expressions only concatenate: "a + b" yields "ab" because operands are
                // trimmed.
                if (m_Type == typeof(string))
                {
                    if (op != '+')
                        throw new RulesEngineException("Operator " + op + " is not valid for strings");
                    return new Operand(Convert.ToString(m_Value) + Convert.ToString(rhs.Value), m_Type);
                }
                // A bool operand converts to 1 or 0 here.
                decimal l = Convert.ToDecimal(m_Value, CultureInfo.InvariantCulture);
                decimal r = Convert.ToDecimal(rhs.Value, CultureInfo.InvariantCulture);
                decimal result;
                switch (op)
                {
                    case '+': result = l + r; break;
                    case '-': result = l - r; break;
                    case '*': result = l * r; break;
                    case '/': result = l / r; break;
                    default: result = l % r; break;
                }
                return new Operand(Convert.ChangeType(result, m_Type, CultureInfo.InvariantCulture), m_Type);
            }

            /// <summary>
            /// Strings are trimmed first, so " True " counts as true; other text throws
            /// FormatException, and numbers follow Convert.ToBoolean, where nonzero is true.
            /// </summary>
            private bool AsBool()
            {
                return Convert.ToBoolean(m_Value is string ? ((string)m_Value).Trim() : m_Value, CultureInfo.InvariantCulture);
            }

            public IOperand Plus(IOperand rhs) { return Arithmetic(rhs, '+'); }
            public IOperand Minus(IOperand rhs) { return Arithmetic(rhs, '-'); }
            public IOperand Multiply(IOperand rhs) { return Arithmetic(rhs, '*'); }
            public IOperand Divide(IOperand rhs) { return Arithmetic(rhs, '/'); }
            public IOperand Modulo(IOperand rhs) { return Arithmetic(rhs, '%'); }
            public IOperand EqualTo(IOperand rhs) { return new Operand(CompareTo(rhs) == 0, typeof(bool)); }
            public IOperand NotEqualTo(IOperand rhs) { return new Operand(CompareTo(rhs) != 0, typeof(bool)); }
            public IOperand LessThan(IOperand rhs) { return new Operand(CompareTo(rhs) < 0, typeof(bool)); }
            public IOperand LessThanOrEqualTo(IOperand rhs) { return new Operand(CompareTo(rhs) <= 0, typeof(bool)); }
            public IOperand GreaterThan(IOperand rhs) { return new Operand(CompareTo(rhs) > 0, typeof(bool)); }
            public IOperand GreaterThanOrEqualTo(IOperand rhs) { return new Operand(CompareTo(rhs) >= 0, typeof(bool)); }
            /// <summary>
            /// C# short-circuiting means a true left side skips converting the right one, so its
            /// text is never checked; the cast holds because every operand built in this class is
            /// an Operand.
            /// </summary>
            public IOperand OR(IOperand rhs) { return new Operand(AsBool() || ((Operand)rhs).AsBool(), typeof(bool)); }
            public IOperand AND(IOperand rhs) { return new Operand(AsBool() && ((Operand)rhs).AsBool(), typeof(bool)); }
        }

        /// <summary>
        /// A binary operator of the expression.
        /// </summary>
        private class Operator : IOperator
        {
            // longest symbols first, so "<=" is matched before "<"
            private static readonly Operator[] s_Operators = new Operator[]
            {
                new Operator("||", 1, ExpressionType.ET_LOGICAL), new Operator("&&", 2, ExpressionType.ET_LOGICAL),
                new Operator("==", 3, ExpressionType.ET_COMPARISON), new Operator("!=", 3, ExpressionType.ET_COMPARISON),
                new Operator("<=", 4, ExpressionType.ET_COMPARISON), new Operator(">=", 4, ExpressionType.ET_COMPARISON),
                new Operator("<", 4, ExpressionType.ET_COMPARISON), new Operator(">", 4, ExpressionType.ET_COMPARISON),
                new Operator("+", 5, ExpressionType.ET_ARITHMETIC), new Operator("-", 5, ExpressionType.ET_ARITHMETIC),
                new Operator("*", 6, ExpressionType.ET_ARITHMETIC), new Operator("/", 6, ExpressionType.ET_ARITHMETIC),
                new Operator("%", 6, ExpressionType.ET_ARITHMETIC)
            };

            public readonly string Symbol;
            /// <summary>
            /// Binding strength from 1 for || up to 6 for * / %; higher binds tighter, so "1 + 2 *
            /// 3 == 7 &amp;&amp; 1 &lt; 2" groups as ((1 + (2 * 3)) == 7) &amp;&amp; (1 &lt; 2).
            /// </summary>
            public readonly int Precedence;
            /// <summary>
            /// Group of the operator; Eval itself dispatches on Symbol.
            /// </summary>
            public readonly ExpressionType Type;

            private Operator(string symbol, int precedence, ExpressionType type)
            {
                Symbol = symbol;
                Precedence = precedence;
                Type = type;
            }

            /// <summary>
            /// Returns null when no symbol starts at index, and the character then joins an
            /// operand; a single "=" or "!" is not an operator.
            /// </summary>
            public static Operator Match(string expr, int index)
            {
                foreach (Operator op in s_Operators)
                    if (string.CompareOrdinal(expr, index, op.Symbol, 0, op.Symbol.Length) == 0)
                        return op;
                return null;
            }

            /// <summary>
            /// Casts the left operand to the interface of the operator's group and calls the
            /// matching method, so the left operand's value and type decide the result.
            /// </summary>
            public IOperand Eval(IOperand lhs, IOperand rhs)
            {
                switch (Symbol)
                {
                    case "||": return ((ILogicalOperations)lhs).OR(rhs);
                    case "&&": return ((ILogicalOperations)lhs).AND(rhs);
                    case "==": return ((IComparisonOperations)lhs).EqualTo(rhs);
                    case "!=": return ((IComparisonOperations)lhs).NotEqualTo(rhs);
                    case "<=": return ((IComparisonOperations)lhs).LessThanOrEqualTo(rhs);
                    case ">=": return ((IComparisonOperations)lhs).GreaterThanOrEqualTo(rhs);
                    case "<": return ((IComparisonOperations)lhs).LessThan(rhs);
                    case ">": return ((IComparisonOperations)lhs).GreaterThan(rhs);
                    case "+": return ((IArithmeticOperations)lhs).Plus(rhs);
                    case "-": return ((IArithmeticOperations)lhs).Minus(rhs);
                    case "*": return ((IArithmeticOperations)lhs).Multiply(rhs);
                    case "/": return ((IArithmeticOperations)lhs).Divide(rhs);
                    default: return ((IArithmeticOperations)lhs).Modulo(rhs);
                }
            }
        }
    }
}
