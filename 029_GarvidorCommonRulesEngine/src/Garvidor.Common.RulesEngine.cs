/*
 * Exception type for rule-evaluation failures whose four constructors each hand their message and
 * cause to the matching BaseException constructor.
 */
using System;

namespace Garvidor.Common.RulesEngine
{
	public class RulesEngineException : BaseException
	{
		#region Constructors

		public RulesEngineException(string sMessage, Exception innerException) : base(sMessage, innerException)
		{
		}

		public RulesEngineException(Exception innerException) : base(innerException)
		{
		}

		/// <summary>
		/// Adds no arguments, so BaseException's parameterless constructor is called implicitly.
		/// </summary>
		public RulesEngineException()
		{
		}

		public RulesEngineException(string sMessage) : base(sMessage)
		{
		}
		#endregion
	}
}
