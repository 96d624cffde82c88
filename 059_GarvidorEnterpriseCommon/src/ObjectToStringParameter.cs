using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.RulesEngine;

namespace Garvidor.Enterprise.Common
{
    /// <summary>
    /// RuleParameter class that substitutes the text of an object.
    /// </summary>
    public class ObjectToStringParameter : RuleParameter
    {
        #region private members
        protected object FObject;
        protected string FParam;
        #endregion private members

        public ObjectToStringParameter(string sParameter, object inObject)
            : base(sParameter, "Return the object.ToString() method") 
        {
            FObject = inObject;
            FParam = sParameter;
        }

        /// <summary>
        /// Returns the text of the object, or an empty string when it cannot be obtained.
        /// </summary>
        public override string Substitute(string sParameter, string sVarType, ref string outError)
        {
            string sValue;

            try
            {
                sValue = FObject.ToString();
            }
            catch
            {
                sValue = "";
            }

            return sParameter.Replace(FParam, sValue);
        }
    }
   
}
