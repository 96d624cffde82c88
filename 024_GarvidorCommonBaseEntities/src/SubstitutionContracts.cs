/*
 * Internal contracts for evaluating substitution expressions built from operator and operand
 * tokens. Operands are opaque IOperand values. Types implementing the arithmetic, comparison or
 * logical interfaces combine themselves with a right-hand operand into a new IOperand, and an
 * IOperator evaluates a left and right pair.
 */
using System;

namespace Garvidor.Common.BaseEntities
{
	namespace Substitution
	{
		#region internal contracts

		internal interface IOperand
		{
		}

		internal enum TokenType
		{
			TT_OPERATOR, TT_OPERAND 
		}

		[Flags]
		internal enum ExpressionType
		{
			/// <summary>
			/// ExpressionType is a flag set with distinct bits, so one expression can be marked
			/// with several kinds at once.
			/// </summary>
			ET_ARITHMETIC = 0x01, ET_COMPARISON = 0x02, ET_LOGICAL = 0x04
		}

		internal interface IArithmeticOperations
		{
			IOperand Plus(IOperand rhs);
			IOperand Minus(IOperand rhs);
			IOperand Multiply(IOperand rhs);
			IOperand Divide(IOperand rhs);
			IOperand Modulo(IOperand rhs);
		}

		internal interface ILogicalOperations
		{
			IOperand OR(IOperand rhs);
			IOperand AND(IOperand rhs);
		}

		internal interface IComparisonOperations
		{
			IOperand EqualTo(IOperand rhs);
			IOperand NotEqualTo(IOperand rhs);
			IOperand LessThan(IOperand rhs);
			IOperand LessThanOrEqualTo(IOperand rhs);
			IOperand GreaterThan(IOperand rhs);
			IOperand GreaterThanOrEqualTo(IOperand rhs);
		}

		internal interface IOperator
		{
			IOperand Eval(IOperand lhs, IOperand rhs);
		}

		#endregion
	}
}
