using System;
using Garvidor.Common.Logging;
using Garvidor.Common.RulesEngine;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Common.Constants;

namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.WorkFlow{
    public class AuthorizedLevelEvaluator : StringEvaluator {

        public override void PreProcess() {
        }

        /// <summary>
        /// This function performs the validation of the Authorized level rule with the document that has been uploaded.
        /// </summary>
        /// <param name="rule">Rule to be evaluated</param>
        /// <param name="varType">Type of the rule (Currency or Time)</param>
        /// <returns>returns a true or false</returns>
        public bool ProcessValidation(string rule, Type varType) { 
            string ruleToProcess = ExpandParameters(rule, varType.ToString());
            RPNParser parser = new RPNParser();
            return (bool)parser.EvaluateExpression(ruleToProcess,varType);
        }
    }
}
