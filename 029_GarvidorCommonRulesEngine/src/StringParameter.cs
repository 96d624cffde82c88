using System;

namespace Garvidor.Common.RulesEngine
{
    /// <summary>
    /// This is the corresponding class for the string format
    /// e.g class hierachy in string notation 
    /// for string <$ReplaceString type="replace" with="abcd">xyz</abcd>$
    /// the ReplaceString is a StringParameter
    /// </summary>
    public class StringParameter:RuleParameter
    {
        #region class members
        private string m_ReplaceWith = null;
        private string m_ParamRoot = null;
        #endregion
                
        #region ctor
        public StringParameter(string sParamterRoot, string sReplaceWith):base(sParamterRoot, "String")
        {
            m_ParamRoot = sParamterRoot;
            m_ReplaceWith = sReplaceWith;
        }
        #endregion

        #region methods
        public override string Substitute(string sParameter, string sVarType, ref string outError)
        {
            return sParameter.Replace(m_ParamRoot, m_ReplaceWith);
        }
        #endregion
    }
}
