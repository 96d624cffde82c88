using System;
using Garvidor.Common.RulesEngine;

namespace Garvidor.Enterprise.Architectural
{
    public class CustomRulesEvaluator1 : StringEvaluator
    {
        /// <summary>
        /// Dummy Preprocessor to Evaluator class.
        /// </summary>
        public override void PreProcess()
        {
            //Empty by desing
        }

        /// <summary>
        /// Processes the validation.
        /// </summary>
        /// <param name="rule">The rule.</param>
        /// <param name="varType">Type of the var.</param>
        /// <returns></returns>
        public bool ProcessValidation(string rule, Type varType)
        {
            string expression = ExpandParameters(rule, varType.ToString());

            var rpnParser = new RPNParser();
            return (bool)rpnParser.EvaluateExpression(expression, varType, false, null);
        }
    }
}
