/*
 * Evaluates an ordered chain of rules and reports each outcome through events. Rules carry
 * sequence numbers, and EvaluateComparison walks levels 1, 2, 3 and so on. At each level it needs
 * one rule whose expanded expression RPNParser evaluates to true, raising RulePassed for it;
 * otherwise it stops and raises RuleFailed. EvaluateRules loads a batch into the shared rule list,
 * rewrites every expression through the base PreProcess(string), evaluates, and clears the list
 * again.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Garvidor.Common.RulesEngine
{
    public delegate void RuleValidationEventHandler(object source, RuleValidationEventArgs eventArgs);

    /// <summary>
    /// continueProcessing is checked after each handler; a handler that sets it false stops later
    /// handlers from being called for that event.
    /// </summary>
    public class RuleValidationEventArgs : System.EventArgs
    {
        public Rule rule;
        public bool continueProcessing;

        public RuleValidationEventArgs(Rule inRule, bool inContinue)
        {
            rule = inRule;
            continueProcessing = inContinue;
        }
    }

    public class RuleGroup : Evaluator
    {
        #region class members
        protected string m_sDescription;
        protected ArrayList m_lstRules;
        public event RuleValidationEventHandler RulePassed;
        public event RuleValidationEventHandler RuleFailed;
        #endregion

        public RuleGroup()
            : base()
        {
            m_lstRules = new ArrayList();
        }

        public void AddRule(Rule rule)
        {
            m_lstRules.Add(rule);
        }

        public override void PreProcess()
        {
            foreach (Rule rule in m_lstRules)
                rule.Expression = PreProcess(rule.Expression);
        }

        #region Properties
        public string Description
        {
            get { return m_sDescription; }
            set { m_sDescription = value; }
        }


        public ArrayList Rules
        {
            get { return m_lstRules; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Replaces any rules already added with this array, and the list is empty again on return.
        /// </summary>
        public bool EvaluateRules(Rule[] rules)
        {
            bool bResult = false;
            m_lstRules.Clear();
            foreach(Rule r in rules)
                m_lstRules.Add(r);

            PreProcess();
            bResult = EvaluateComparison();
            m_lstRules.Clear();
            return bResult;
        }


        public bool EvaluateComparison()
        {
            bool bResult = false;
            int nMaxSeq = 0;

            // nMaxSeq ends one past the highest sequence number; e.g. rules numbered 1, 1 and 2
            // give 3.
            foreach (Rule rule in m_lstRules)
            {
                if (rule.SequenceNumber >= nMaxSeq)
                    nMaxSeq = rule.SequenceNumber + 1;
            }

            int nOrderLevel = 1;

            // Levels start at 1, so rules numbered 0 or below are never evaluated; an empty list
            // gives nMaxSeq 0 and a false result, while rules only at 0 give nMaxSeq 1 and a true
            // result without evaluating anything.
            while (nOrderLevel != 0 && nOrderLevel < nMaxSeq)
            {
                bool bLevelSuccess = false;
                Rule failedRule = null;

                // Rules sharing a level are alternatives: the first true one passes the level and
                // the rest at that level are skipped.
                foreach (Rule rule in m_lstRules)
                {
                    if (rule.SequenceNumber == nOrderLevel)
                    {
                        string sCompareExpr = rule.Expression;
                        AxTrace.TraceMessage("Source rule expression = " + sCompareExpr);

                        // Parameters are substituted into the text before parsing, passing the
                        // TypeCode name such as "Int32".
                        sCompareExpr = ExpandParameters(sCompareExpr, rule.VarType.ToString());
                        AxTrace.TraceMessage("Expanded rule expression = " + sCompareExpr);

                        RPNParser parser = new RPNParser(RPNParserOptions.IgnoreEmptyTokens);
                        // Each rule must evaluate to a bool, meaning a comparison, a logical
                        // expression or a lone true/false operand; anything else makes the
                        // unboxing cast throw.
                        bool bCompareResult = (bool)parser.EvaluateExpression(sCompareExpr, rule.VarType, false, null);
                        if (bCompareResult)
                        {
                            OnRulePassed(new RuleValidationEventArgs(rule, true));
                            bLevelSuccess = true;
                            nOrderLevel++;
                            break;
                        }
                        // Only the last false rule at the level is kept; a level with no rules at
                        // all, e.g. 1 and 3 with no 2, fails with a null rule.
                        failedRule = rule;
                    }
                }

                if (!bLevelSuccess)
                {
                    AxTrace.TraceMessage("Rules at sequence " + nOrderLevel.ToString() + " failed");
                    OnRuleFailed(new RuleValidationEventArgs(failedRule, true));
                    break;
                }
            }

            // True only when every level from 1 up to the highest passed.
            bResult = (nOrderLevel == nMaxSeq);
            return bResult;
        }

        /// <summary>
        /// Calls each subscriber separately, marshalling through ISynchronizeInvoke when the target
        /// needs it, such as a control owned by another thread; exceptions from a handler are
        /// swallowed so later handlers still run, and handlers cannot change the evaluation result.
        /// </summary>
        protected virtual void OnRulePassed(RuleValidationEventArgs e)
        {
            RuleValidationEventHandler evFunc = RulePassed;

            if (evFunc != null)
            {
                foreach (RuleValidationEventHandler func in evFunc.GetInvocationList())
                {
                    ISynchronizeInvoke synch = func.Target as ISynchronizeInvoke;

                    try
                    {
                        if (synch != null && synch.InvokeRequired)
                            synch.Invoke(func, new object[] { this, e });
                        else
                            func(this, e);

                        if (!e.continueProcessing)
                        {
                            break;
                        }
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// Same dispatch as OnRulePassed, for RuleFailed; e.rule may be null when the failing level
        /// had no rules.
        /// </summary>
        protected virtual void OnRuleFailed(RuleValidationEventArgs e)
        {
            RuleValidationEventHandler evFunc = RuleFailed;

            if (evFunc != null)
            {
                foreach (RuleValidationEventHandler func in evFunc.GetInvocationList())
                {
                    ISynchronizeInvoke synch = func.Target as ISynchronizeInvoke;

                    try
                    {
                        if (synch != null && synch.InvokeRequired)
                            synch.Invoke(func, new object[] { this, e });
                        else
                            func(this, e);

                        if (!e.continueProcessing)
                        {
                            break;
                        }
                    }
                    catch
                    {}
                }
            }
        }
        #endregion
    }
}
