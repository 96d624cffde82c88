using System;
using System.Collections;

namespace Garvidor.Common.RulesEngine
{
	/// <summary>
	/// Base class for expression evaluators.
	/// </summary>
	public abstract class Evaluator
	{
		#region Constructor / Destructor
		/// <summary>
		/// Constructor for the class
		/// </summary>
		public Evaluator()
		{
			m_lstPreProcessors = new ArrayList();
			m_lstParameters = new ArrayList();
			m_lstErrors = new ArrayList();
			m_lstProcessors = new ArrayList();
		}
		#endregion

		#region Public Members
		/// <summary>
		/// Semicolon separated list of "find = replace" pairs applied to
		/// expressions before they are evaluated.
		/// </summary>
		public string PreProcessor
		{
			set
			{
				m_sPreProcessor = value;
				string []arrVal = m_sPreProcessor.Split(new char[] { ';' } );
				m_lstPreProcessors.Clear();
				foreach(string strWhere in arrVal)
					m_lstPreProcessors.Add(strWhere);
			}
			get
			{
				return m_sPreProcessor;
			}
		}

		/// <summary>
		/// add a parameter for substitution
		/// </summary>
		/// <param name="Parm"></param>
		public void AddParameter(RuleParameter Parm)
		{
			m_lstParameters.Add(Parm);
		}

		/// <summary>
		/// parameters for substitution
		/// </summary>
		public ArrayList Parameters
		{
			get { return m_lstParameters; }
		}

		/// <summary>
		/// process a string
		/// </summary>
		public abstract void PreProcess();

		/// <summary>
		/// add a formatter for output of data
		/// </summary>
		/// <param name="Processor"></param>
		public void AddProcessor(RuleProcessor Processor)
		{
			m_lstProcessors.Add(Processor);
		}
		#endregion
		#region Protected Members
		/// <summary>
		/// Preprocessor.
		/// </summary>
		/// <param name="sExpr">Current evaluation expression.</param>
		/// <returns>Modified expression.</returns>
		protected string PreProcess(string sExpr)
		{
			string strReplacedExpr = sExpr;

			foreach(string strPreproc in m_lstPreProcessors)
			{
				int i = strPreproc.IndexOf('=');
				if (i  != -1)
				{
					string strToReplace = strPreproc.Substring(0,i).Trim();
					string strReplace = strPreproc.Substring(i+1, strPreproc.Length - 1 - i).Trim();

					strReplacedExpr = strReplacedExpr.Replace(strToReplace, strReplace);
				}
			}
			if (strReplacedExpr != sExpr)
				AxTrace.TraceMessage("Preprocessor changed '" + sExpr + "' into '" + strReplacedExpr + "'");
			return strReplacedExpr;
		}

        /// <summary>
        /// Determines Left-To-Right or Right-To-Left evaluation within the
        /// token parsing done here, depending on configuration.
        /// </summary>
        /// <param name="sExpr"></param>
        /// <returns></returns>
        public RuleParameter ContainsParameters(string sExpr)
        {
            bool bReverse = false;
            try
            {
                bReverse = Garvidor.Common.Configuration.ConfigManager.Get<bool>("Rules.EvaluateParametersRightToLeft", false);
            }
            catch
            {
            }

            if (bReverse)
            {
                return ContainsParametersRightToLeftEvaluation(sExpr);
            }
            else
            {
                return ContainsParametersLeftToRightEvaluation(sExpr);
            }
        }

        /// <summary>
        /// This is usable for $Estimate parse and $ptd (parameter/token/document) based parameters.  It causes tokens to evalauate in 
        /// outer-most to inner-most order.
        /// </summary>
        /// <param name="sExpr">Expression to evaluate</param>
        /// <returns>Parameter that has first position in expression, right to left</returns>
        private RuleParameter ContainsParametersRightToLeftEvaluation(string sExpr)
        {
            RuleParameter ReturnParameter = null;
            int nLastParameterPosition = -1;
            foreach (RuleParameter param in m_lstParameters)
            {
                int position = sExpr.IndexOf(param.Name);
                if (position != -1)
                {
                    // prevents loops in evaluation.  We do not want parameters within parameters evaluated first.
                    if (position > nLastParameterPosition)
                    {
                        ReturnParameter = param;
                        nLastParameterPosition = position;
                    }
                }
            }

            return ReturnParameter;
        }

        /// <summary>
        /// Determines if an expression contains any parameters that we know about from
        /// the RuleParameter's collection.
        /// </summary>
        /// <param name="sExpr">Expression to evaluate.</param>
        /// <returns>Parameter or null.</returns>
        /// <remarks>
        /// This is not the most efficient way to find a parameter, since every parameter name
        /// is searched for in the expression.
        /// 
        /// Function parameters are taken left to right; data parameters are only used when
        /// no function parameter is found.
        /// </remarks>
        [Obsolete("This implementation is horribly broken, it is left here for backwards compatability purposes. It evaluates outermost to innermost. This means that is will never work with any non-static parameters to any functions. Override and implement a replacement. See RuleGroupEvaluator, replacement for RuleGroup for an example.")]
        public RuleParameter ContainsParametersLeftToRightEvaluation(string sExpr)
        {
            RuleParameter ReturnParameter = null;
            int nFirstParamPosition = -1;
            foreach (RuleParameter param in m_lstParameters)
            {
                int position = sExpr.IndexOf(param.Name);
                if (position != -1)
                {
                    if (!param.IsDataParameter
                        && (nFirstParamPosition == -1 || position < nFirstParamPosition))
                    {
                        ReturnParameter = param;
                        nFirstParamPosition = position;
                    }
                    else
                    {
                        if (param.IsDataParameter == true
                            && ReturnParameter == null)
                        {
                            ReturnParameter = param;
                        }
                    }
                }
            }

            return ReturnParameter;
        }

        /// <summary>
        /// Substitutes parameters.
        /// </summary>
        /// <param name="sExpr">Current element being worked on.</param>
        /// <param name="sVarType">Variable type associated with the current element being evaluated.</param>
        /// <returns>Substituted string.</returns>
        protected virtual string ExpandParameters(string sExpr, string sVarType)
        {
            RuleParameter Parameter = null;

            while ((Parameter = ContainsParameters(sExpr)) != null)
            {
                string outError = "";
                sExpr = Parameter.Substitute(sExpr, sVarType, ref outError);
                if (outError.Length > 0)
                    m_lstErrors.Add(outError);
            }
            return sExpr;
        }

        /// <summary>
        /// Evaluates individual tokens in expressions.
        /// </summary>
        /// <param name="sToken">Token to evaluate.</param>
        /// <returns>Value of the token after evaluation.</returns>
        protected virtual string ExpandParameters(string sToken, RuleParameter Parameter)
        {
            string outError = "";
            if (Parameter.IsDataParameter)
                sToken = Parameter.Substitute(sToken, "System.String", ref outError);
            else
            {

                int lp = sToken.IndexOf('(');
                int rp = sToken.LastIndexOf(')');
                if (rp < lp || lp == -1)
                    throw new Exception("Cannot expand arguments in function call " + sToken);

                lp += 1;
                rp -= 1;

                string targs = sToken.Substring(lp, rp - lp + 1);

                string[] arrArgs = SplitArguments(targs);

                for (int q = 0; q < arrArgs.Length; q += 1)
                    arrArgs[q] = this.ExpandParameters(arrArgs[q], "System.String");

                try
                {
                    // The previously evaluated function parameter is passed on so that
                    // functions can work with sequential arguments.
                    FunctionParameter fp = Parameter as FunctionParameter;
                    if (fp != null)
                    {
                        fp.Previous = previousFunctionParam;
                        sToken = fp.EvaluateFunction(arrArgs);
                        previousFunctionParam = fp;
                    }
                }
                catch (Exception e)
                {
                    throw new RulesEngineException(string.Format("Exception in function evaluation: {0}\r\nToken: {1}\r\n", Parameter.Name, sToken), e);
                }
            }

            if (outError.Length > 0)
                m_lstErrors.Add(outError);

            return sToken;
        }

        private FunctionParameter previousFunctionParam = null;

        private string[] SplitArguments(string str)
        {
            int nNest = 0;
            int start = 0;

            ArrayList al = new ArrayList();

            for (int i = 0; i < str.Length; i += 1)
            {
                if (nNest == 0 && str[i] == ',')
                {
                    al.Add(str.Substring(start, i - start));
                    start = i + 1;
                }
                else if (str[i] == '(')
                    nNest += 1;
                else if (str[i] == ')')
                    nNest -= 1;
            }

            if (start < str.Length || al.Count > 0)
                al.Add(str.Substring(start, str.Length - start));

            return (string[])al.ToArray(typeof(string));
        }
        #endregion
        #region Protected members
        /// <summary>
        /// Preprocessor string
        /// </summary>
        protected string m_sPreProcessor;
        /// <summary>
        /// Preprocessor commands in effect, initialized from above string.
        /// </summary>
        protected ArrayList m_lstPreProcessors;
        /// <summary>
        /// Collection of evaluation parameters.  Parameters are string token substitutions with evaluated results.
        /// </summary>
        protected ArrayList m_lstParameters;
        /// <summary>
        /// List of errors encountered.
        /// </summary>
        protected ArrayList m_lstErrors;
        /// <summary>
        /// Collection of report processors.
        /// </summary>
        protected ArrayList m_lstProcessors;
        #endregion
    }
}
