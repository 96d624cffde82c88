/*
 * Defines named values that are substituted as text into rule expressions: RuleParameter holds a
 * name, a description and a data-parameter flag, and ObjectRuleParameter replaces its name with
 * its value's ToString text.
 */
using System;

namespace Garvidor.Common.RulesEngine
{
    public abstract class RuleParameter
    {
        protected string m_sName;
        protected string m_sDescription;
        /// <summary>
        /// True from the constructor; StringEvaluator reads it to choose between scanning a
        /// parameter token and reading a bracketed call.
        /// </summary>
        protected bool m_bIsData;

        public abstract string Substitute(string sParameter, string sVarType, ref string outError);

        public RuleParameter()
        {
            m_bIsData = true;
        }

        public bool IsDataParameter
        {
            get { return m_bIsData; }
        }

        public RuleParameter(string sName, string Description)
            : this()
        {
            m_sName = sName;
            m_sDescription = Description;
        }

        public string Name
        {
            get { return m_sName; }
        }

        public string Description
        {
            get { return m_sDescription; }
        }
    }

    public class ObjectRuleParameter : RuleParameter
    {
        protected Object m_Value;

        public ObjectRuleParameter(string sName, string sDescription,  Object inValue)
            : base(sName, sDescription)
        {
            m_Value = inValue;
        }

        /// <summary>
        /// Replace matches the name anywhere, including inside longer names, e.g. "$A" with value 5
        /// turns "$AB" into "5B"; a null value throws on ToString.
        /// </summary>
        public override string Substitute(string inExpression, string sVarType, ref string outError)
        {
            string sParameterValue = inExpression;

            if (sParameterValue.IndexOf(m_sName) > -1)
            {
                sParameterValue = sParameterValue.Replace(m_sName, m_Value.ToString());
            }

            return sParameterValue;
        }
    }
}
