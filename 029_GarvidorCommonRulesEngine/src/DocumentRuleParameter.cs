namespace Garvidor.Common.RulesEngine
{
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.IO;

    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;

    
	/// <summary>Name: Garvidor.Common.RulesEngine.DocumentRuleParameter
	/// File name: DocumentRuleParameter.cs
	/// File description: This classs inherits from the entity parameter class.
    /// This Rules parameter handles tags with
    /// $$Document.Root[1].... the source entity in this case is the document not the entity that matches the
    /// first element in the tag.
	/// This class provides an implementation of a specific parameter for the RulesEngine.<para>SEE ALSO:</para>
    /// <seealso cref="N:Garvidor.Common.RulesEngine"></seealso>
    /// <seealso cref="T:Garvidor.Common.RulesEngine.EntityParameter"></seealso>
    /// <seealso cref="P:Garvidor.Common.RulesEngine.DocumentRuleParameter.RootTokenIndex"></seealso>
    /// <seealso cref="T:Garvidor.Common.RulesEngine.EntityListParameter"></seealso>
	/// </summary>
    public class DocumentRuleParameter : EntityParameter
    {
        #region Parameter attributes
        /// <summary>std: the internal document entity that contains the expression to evaluate.</summary>
        protected EntityDocument    m_Document;
        private string          DOCUMENT_ROOT_STRING = "Root";
        private string          DOCUMENT_ASSESSMENT_STRING = "Assessment";
        #endregion

        #region Parameter constructors
        /// <summary>
        /// This constructor defines a rule entity parameter where the root entity of the tag is the full Document entity ($$Doc).
        /// </summary>
        /// <param name="sParameterRoot">sts: the string that represents the tag to associate with the parameter.
        /// This refences the root of the paramter (e.g. $$Document)</param>
        /// <param name="aDocument">obj: the incomming document root entity the parameter establishes context in</param>
        /// <param name="inSessionID">std: the guid representing the evaluator session for the parameter</param>
        /// <returns>No value returned</returns>
        public DocumentRuleParameter(string sParameterRoot, 
                                    EntityDocument aDocument, 
                                    Guid inSessionID) 
            : base(sParameterRoot, "EntityDocument", inSessionID)
        {
            m_SessionID = inSessionID;
            m_Document = aDocument;
            // We put RootTokenIndex == 1 because is always the second token on the tag what should be treated as a root.
            RootTokenIndex = 1;
        }

        /// <summary>
        /// A dummy constructor to allow run-time creation of the parameter
        /// </summary>
        public DocumentRuleParameter() : base ("$Document", "EntityDocument", Guid.Empty)
        {
            // We put RootTokenIndex == 1 because is always the second token on the tag what should be treated as a root.
            RootTokenIndex = 1;
        }
        #endregion

        #region Parameter specific methods
        /// <summary>
        /// Allows the Document property to be changed at run-time (which inturn will change the specified root entity for the parameter).
        /// </summary>
        /// <param name="sParameterRoot">sts: the string that represents the tag to associate with the parameter.
        /// This refences the root of the paramter (e.g. $$Document)</param>
        /// <param name="aDocument">obj: the incomming document root entity the parameter establishes context in</param>
        /// <returns>No value returned</returns>
        public void         SetParameterRoot(string sParameterRoot, EntityDocument aDocument)
        {
            m_sName = sParameterRoot;
            m_Document = aDocument;
            m_Entity = aDocument.Root;
        }
        #endregion

        #region method: Substitute
        /// <summary>
        /// This function determines if the passed expression refferences an entity or attribute of a entity.
        /// If an exception is encountered while obtaining the entities then an exception with entity exception
        /// text is returned.  If the expression does not represent an entity or attribute which can be obtained
        /// by this parameter the process is repeated with a null text then the document is requested to determine
        /// if any entities reference the endtire document and may be able to evaluate the tag to some expression.
        /// </summary>
        /// <param name="inExpression">std: The expression to be evaluated.</param>
        /// <param name="sVarType">ref: The desired return type of the evaluation.</param>
        /// <returns>str: The text to represent the evaluated aInExpression relative to "this" evaluator.</returns>
        public override string Substitute(string inExpression, string sVarType, ref string outError)
        {
            //
            //first build expression
            //
            int nPos = -1;
            string sExpression = inExpression;
            string sEvalResult = "";
            do
            {
                string sMatch = "";
                ArrayList ltkns = ParseTokens(sExpression, ref sMatch);

                Debug.Assert(0 == String.Compare(ltkns[0].ToString(), m_sName));
                if (m_Document == null)
                    sEvalResult = "";
                else
                {
                    if (ltkns.Count == 1)
                    {
                        sEvalResult = "document";
                    }
                    else if (ltkns.Count > 1 &&
                            (String.Compare(ltkns[1].ToString(), DOCUMENT_ROOT_STRING, true) == 0 ||
                             String.Compare(ltkns[1].ToString(), DOCUMENT_ASSESSMENT_STRING, true) == 0))
                    {
                        Type aType;
                        //Try to resolve the entity or attribute from the list of tokens
                        //Entity and attribuet objects handled in the called function
                        sEvalResult = SubstituteAttributes(m_Document.Root, inExpression, ltkns, ref outError, out aType);
                        //if in value mode set sVarType to result type
                        //use the type found when the attributes was evaluated
                        if (EvaluationMode != EvaluationModeEnum.Expressions) sVarType = aType.ToString();
                    }
                }
                if (sEvalResult == null || sEvalResult == "")
                {
                    //if processors didn't set sEvalResult we will have to do it ourselves
                    //set result to nullString
                    sEvalResult = EntityParameter.GetNullString(sVarType, EvaluationMode);
                }
                sExpression = sExpression.Replace(sMatch, sEvalResult);
            } while (nPos > -1);
            return sExpression;

        }

        /// <summary>
        /// This function will try to retrieve the entity or attribute as directed by the parameter.  If the
        /// parameter cannot resolve the tag then it either returns an empty string (if it's a REAL parameter)
        /// or if it's a pre-processing parameter it returns null indicating that even if the root document matches
        /// the entity you are requesting, it does not QUALIFY.
        /// </summary>
        /// <param name="inExpression">std: The expression to be evaluated.</param>
        /// <param name="outError">ref: an out string holding error information.</param>
        /// <returns>obj: The object represented by the expression (Entity or Attribute within an entity) or null if expression cannot be resolved</returns>
        public override object GetEntityOrAttribute(string inExpression, ref string outError)
        {
            return GetEntityOrAttribute(inExpression, ref outError, false);
        }

        /// <summary>
        /// This function will try to retrieve the entity or attribute as directed by the parameter.  If the
        /// parameter cannot resolve the tag then it either returns an empty string (if it's a REAL parameter)
        /// or if it's a pre-processing parameter it returns null indicating that even if the root document matches
        /// the entity you are requesting, it does not QUALIFY.
        /// </summary>
        /// <param name="inExpression">std: The expression to be evaluated.</param>
        /// <param name="outError">ref: an out string holding error information.</param>
        /// <param name="alwaysCreateSubEntity">boo: Used mostly with attriute processors to force the creation of missing sub entities when they can't be resolved</param>
        /// <returns>obj: The object represented by the expression (Entity or Attribute within an entity) or null if expression cannot be resolved</returns>
        public override object GetEntityOrAttribute(string inExpression, ref string outError, bool alwaysCreateSubEntity)
        {
            string sMatch = "";
            ArrayList ltkns = ParseTokens(inExpression, ref sMatch);

            if (ltkns.Count == 2 && ltkns[1].ToString() == m_Document.Root.GetType().Name)
                return m_Document.Root;
            else
                try
                {
                    return GetEntityOrAttribute(m_Document.Root, inExpression, ltkns, ref outError, alwaysCreateSubEntity, null);
                }
                catch (Exception e)
                {
                    throw new RulesEngineException("Attempting to get entityOrAttribute from root for " + inExpression, e);
                }
        }        
        #endregion
    }
}
