using System;
using System.Collections;

using Garvidor.Common.RulesEngine;

namespace Garvidor.Enterprise.Business.SyreLia
{
	/// <summary>
	/// Evaluates rules with the Assessment only.
	/// </summary>
	public class Evaluator : StringEvaluator
	{
		/// <summary>
		/// Any error that happened during the processing.
		/// </summary>
		public Exception Error { get; set; }

		/// <summary>
		/// Actions to be called right before we begin evaluating the rules.
		/// </summary>
		public override void PreProcess()
		{
		}

		/// <summary>
		/// Returns a ArrayList of ActionResult's to the caller.
		/// </summary>
		/// <returns>ArrayList</returns>
		public ArrayList GetResults()
		{
			ArrayList rtn = new ArrayList();

			foreach (RuleProcessor rp in m_lstProcessors)
			{
				rtn.AddRange(rp.Results);
			}

			return rtn;
		}

		/// <summary>
		/// Processes the validation.
		/// </summary>
		/// <param name="rule">The rule.</param>
		/// <param name="varType">Type of the variable.</param>
		/// <returns></returns>
		public bool ProcessValidation(string rule, Type varType)
		{
			bool value = false;
			try
			{
				var strRule = ExpandParameters(rule, varType.ToString());
				var rpnParser = new RPNParser();
				value = (bool)rpnParser.EvaluateExpression(strRule, varType, false, null);
			}
			catch (Exception ex)
			{
				Error = ex;
			}

			return value;
		}

	}
}
