using System;
using System.Collections;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.RulesEngine
{
    /// <summary>
    /// EntityListParameter is a specialization of the EntityParameter class for
    /// the purposes of assigning a parameter name to an IEntityList.
    /// </summary>
    public class EntityListParameter : EntityParameter
    {
        /// <summary>
        /// Entity list container. The purpose of this is to associate an IEntityList
        /// with an IEntity so that we can render lists of information in reports using
        /// a mirror of processor constructs.
        /// </summary>
        internal EntityListContainer listContainer;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="sParameterRoot">Parameter name to associate entity with</param>
        /// <param name="aList">List of entities to use</param>
        public EntityListParameter(string sParameterRoot, EntityList aList)
            : base(sParameterRoot, "EntityList", Guid.Empty)
        {
            listContainer = new EntityListContainer(aList);
            RootTokenIndex = 0;
        }
        /// <summary>
        /// Empty constructor
        /// </summary>
        public EntityListParameter()
            : base("$EntityList", "EntityDocument", Guid.Empty)
        {
            RootTokenIndex = 0;
        }
        /// <summary>
        /// Sets the root name and entity for this instance.
        /// </summary>
        /// <param name="sParameterRoot">Parameter name to associate entity with</param>
        /// <param name="aList">List of entities to use</param>
        public void SetParameterRoot(string sParameterRoot, EntityList aList)
        {
            m_sName = sParameterRoot;
            listContainer = new EntityListContainer(aList);
        }

        /// <summary>
        /// Substitutes the token sent in with a particular value
        /// identified by the tokens after the first token. i.e. if
        /// the name of the parameter is $EntityDocument, and we receive
        /// the token $EntityDocument.AttrName.AttrSubName, then we will
        /// return m_Document[AttrName][AttrSubName].Value
        /// </summary>
        /// <param name="inExpression">Input Expression to be executed.</param>
        /// <param name="sVarType">Variable type of considered variable</param>
        /// <param name="outError">any errors encountered...</param>
        /// <returns></returns>
        public override string Substitute(string inExpression, string sVarType, ref string outError)
        {
            int nStart = -1;
            string strExpression = inExpression;
            string strReplace = "";
            do
            {
                string doRepString = "";
                ArrayList lstTokens = ParseTokens(strExpression, ref doRepString);

                System.Diagnostics.Debug.Assert(string.Compare(lstTokens[0].ToString(), m_sName) == 0);

                if (listContainer == null)
                    strReplace = "";
                else if (lstTokens.Count == 1)
                {
                    // We have resolved down to the parent object - write it's name so that it can be processed.
                    strReplace = "entitylist";
                }
                else if (lstTokens.Count > 1)
                {
                    strReplace = SubstituteAttributes(listContainer as DocumentEntity, inExpression, lstTokens, ref outError);
                }

                // if null, then we could not resolve the expression to a value, so
                // substitute a default null value.
                if (strReplace == null || strReplace == "")
                {
                    strReplace = EntityParameter.GetNullString(sVarType, EvaluationMode);
                }

                strExpression = strExpression.Replace(doRepString, strReplace);
            } while (nStart > -1);

            return strExpression;
        }

        /// <summary>
        /// Given a string, returns an entity object, attribute, or null
        /// </summary>
        /// <param name="inExpression"></param>
        /// <param name="outError"></param>
        /// <returns></returns>
        public override object GetEntityOrAttribute(string inExpression, ref string outError)
        {
            string doRepString = "";
            ArrayList lstTokens = ParseTokens(inExpression, ref doRepString);
            return GetEntityOrAttribute(listContainer as DocumentEntity, inExpression, lstTokens, ref outError, false, null);
        }
    }
}
