using System;
using System.Collections;
using System.Text.RegularExpressions;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;

namespace Garvidor.Common.RulesEngine
{
	/// <summary>
	/// Rule parameter that resolves expressions against a document entity.
	/// </summary>
	public class EntityParameter : RuleParameter
	{
        /// <summary>
        /// Entity used for expression evaluation.
        /// </summary>
        protected DocumentEntity m_Entity;

        /// <summary>
        /// Session ID.
        /// </summary>
        protected Guid m_SessionID;

        /// <summary>
        /// Root tree node index.
        /// </summary>
        public int RootTokenIndex
        {
            get { return m_nRootTokenIndex; }
            set { m_nRootTokenIndex = value; }
        }

        /// <summary>
        /// Root tree node index.
        /// </summary>
        private int m_nRootTokenIndex = 0;

        public enum EvaluationModeEnum { Expressions, Reporting, HTMLReporting, Data, Document = Expressions, BreadthFirst = Expressions, Module = Expressions }
		private EvaluationModeEnum evaluationMode;
        public delegate void EntityCreatedEventHandler(EntityCreatedEventArgs e);
        public event EntityCreatedEventHandler EntityCreated;

        private bool? _EvaluateInheritedDocumentEntityObjects = null;
        /// <summary>
        /// Flag telling the system to output the type name of a document entity object that was
        /// found where an attribute was expected. Read once from configuration, false by default.
        /// </summary>
        public bool? EvaluateInheritedDocumentEntityObjects
        {
            get
            {
                if (!_EvaluateInheritedDocumentEntityObjects.HasValue)
                {
                    _EvaluateInheritedDocumentEntityObjects = false;
                    try { _EvaluateInheritedDocumentEntityObjects = ConfigManager.Get<bool>("EntityParameter.EvaluateInheritedDocumentEntityObjects", false); }
                    catch { }
                }

                return _EvaluateInheritedDocumentEntityObjects;
            }
        }


        /// <summary>
		/// Mode used to evaluate, should Reports be treated differently
		/// from expressions.
		/// </summary>
		public EvaluationModeEnum EvaluationMode
		{
			get { return evaluationMode; }
			set { evaluationMode = value; }
		}

		/// <summary>
		/// Constructor for the class
		/// </summary>
		public EntityParameter() : base("$Entity", "Document Entity")
		{
			evaluationMode = EvaluationModeEnum.Expressions;
		}

		/// <summary>
		/// Constructor for the class
		/// </summary>
		/// <param name="sParameterRoot"></param>
        public EntityParameter(string sParameterRoot, string sDescription, Guid inSessionID)
            : base(sParameterRoot, sDescription)
		{
            evaluationMode = EvaluationModeEnum.Expressions;
            m_SessionID = inSessionID;
		}

        public EntityParameter(string sParameterRoot, DocumentEntity aEntity)
            : this(sParameterRoot, aEntity, Guid.Empty)
        {
        }

        /// <summary>
        /// Constructor for the class.
        /// </summary>
        /// <param name="sParameterRoot">Parameter name to associate entity with</param>
        /// <param name="aEntity">Entity to use for expression evaluation</param>
        /// <param name="inSessionID">Session ID</param>
        public EntityParameter(string sParameterRoot, DocumentEntity aEntity, Guid inSessionID)
            : this(sParameterRoot, "", inSessionID)
        {
            m_Entity = aEntity;
        }

        /// <summary>
        /// Sets the root name and entity for this instance.
        /// </summary>
        /// <param name="sParameterRoot">Parameter name to associate entity with</param>
        /// <param name="aEntity">Entity to use for expression evaluation</param>
        public void SetParameterRoot(string sParameterRoot, DocumentEntity aEntity)
        {
            m_sName = sParameterRoot;
            m_Entity = aEntity;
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

				if (m_Entity == null)
					strReplace = "";
				else if (lstTokens.Count == 1)
				{
					// We have resolved down to the parent object - write it's name so that it can be processed.
					strReplace = "entity";
				}
				else if (lstTokens.Count > 1 && String.Compare(lstTokens[0].ToString(), m_sName, true) == 0)
				{
                    strReplace = SubstituteAttributes(m_Entity, inExpression, lstTokens, ref outError);
				}

				// if null, then we could not resolve the expression to a value, so
				// substitute a default null value.
				if (strReplace == null || strReplace == "")
				{
					strReplace = GetNullString(sVarType, evaluationMode);
				}

				strExpression = strExpression.Replace(doRepString, strReplace);
			} while (nStart > -1);

			return strExpression;
		}

        /// <summary>
        /// Parse the tokens from an expression for an entity substitution.
        /// </summary>
        /// <param name="Expression">Expression being evaluated</param>
        /// <param name="sReplaceString">Out - replacement string for the</param>
        /// <returns>Array of the token strings</returns>
        protected ArrayList ParseTokens(string Expression, ref string sReplaceString)
        {
            int nStart = -1;
            int nEnd = -1;
            ArrayList lstTokens = new ArrayList();

            int i = Expression.IndexOf(m_sName);
            if (i > -1)
            {
                nStart = i;
                nEnd = i + m_sName.Length;

                lstTokens.Add(Expression.Substring(nStart, nEnd - nStart));

                if (nEnd < Expression.Length && Expression[nEnd] == '.')
                {

                    string strIndivToken = "";
                    bool m_bInBrace = false;

                    for (int s = nEnd + 1; s < Expression.Length; s += 1)
                    {
                        char ch = Expression[s];

                        if (m_bInBrace == false && ch == '[')
                            m_bInBrace = true;

                        if (m_bInBrace == false && ch != ']')
                        {
                            if (!Validation.IsAlphaNumeric(ch.ToString()) && ch != '_')
                            {
                                lstTokens.Add(strIndivToken);
                                nEnd = s;
                                strIndivToken = "";

                                if (ch == '.')
                                {
                                    // a dot at the end or followed by a space ends the token chain.
                                    if (s < Expression.Length - 1)
                                    {
                                        if (Expression[s + 1] == ' ')
                                        {
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                            else
                            {
                                strIndivToken += ch;
                            }
                        }
                        else
                        {
                            strIndivToken += ch;
                            if (ch == ']')
                                m_bInBrace = false;
                        }
                    }

                    if (strIndivToken.Length > 0)
                    {
                        lstTokens.Add(strIndivToken);
                        nEnd = Expression.Length;
                    }
                }

                sReplaceString = Expression.Substring(nStart, nEnd - nStart);
                AxTrace.TraceMessage(String.Format("{0} Tokens found in [{1}]", lstTokens.Count, Expression));
                AxTrace.TraceMessage(String.Format("Token is [{0}]", sReplaceString));
				
                System.Diagnostics.Debug.Assert(String.Compare(lstTokens[0].ToString(), m_sName) == 0);
            }
            return lstTokens;
		}

        /// <summary>
        /// Get an entity from an EntityList that satisfies a filter expression.  This is how the filtering feature of the $DocumentEntity object works.
        /// </summary>
        /// <param name="currentEntity">Document entity</param>
        /// <param name="sField">Parameter of the $Document, without leading $Document.BackAssociation</param>
        /// <returns>Instance of a document entity or null</returns>
        private DocumentEntity GetEntityFromList(DocumentEntity currentEntity, string sField)
        {
            DocumentEntity newEntity = null;

            int indexOf = sField.IndexOf('[');
            string name = sField.Substring(0, indexOf);
            string filter = sField.Substring(indexOf + 1, sField.Length - 2 - indexOf);

            //find the entity
            AxTrace.TraceMessage(name + " " + filter);
            foreach (DocumentEntity e in currentEntity.Associated[name].AsList)
            {
                if (e.PersistState != Entity.EntityState.Deleted)
                {
                    string f = filter;
                    foreach (EntityAttribute entAttribute in e.Attributes)
                    {
                        if (f.IndexOf(entAttribute.Name) != -1 && entAttribute.Value != null)
                        {
                            string attrValue = entAttribute.Value.ToString();
                            string pattern = "'[^']*'|(?<![\\w])" + Regex.Escape(entAttribute.Name) + "(?![\\w])";
                            f = Regex.Replace(f, pattern, delegate(Match m) { return m.Value.StartsWith("'") ? m.Value : attrValue; });
                        }
                    }

                    AxTrace.TraceMessage("Expression to evaluate : " + f);
                    RPNParser parser = new RPNParser();

                    bool result = (bool)parser.EvaluateExpression(f, Type.GetType("System.String"), false, null);
                    AxTrace.TraceMessage("Evaluated to " + result.ToString());

                    if (result == true)
                    {
                        newEntity = e;
                        break;
                    }
                }
            }
            return newEntity;
        }

        /// <summary>
		/// Ge the null string for a particular data type.
		/// </summary>
		/// <param name="sVarType"></param>
		/// <param name="EvalMode"></param>
		/// <returns></returns>
		protected static string GetNullString(string sVarType, EvaluationModeEnum EvalMode)
		{
            string strReplace = "null";
			switch (EvalMode)
			{
				case EvaluationModeEnum.Expressions:
					switch (sVarType)
					{
						case "System.Int32":
						case "System.Int64":
							strReplace = "0";
							break;
						case "System.Decimal":
						case "System.Double":
						case "System.Single":
							strReplace = "0.0";
							break;
						case "System.String":
							strReplace = "null";
							break;
						case "System.DateTime":
							strReplace = "00000000T00:00:00";
							break;
						default:
							strReplace = "null";
							break;
					}
					break;
				case EvaluationModeEnum.Reporting:
				case EvaluationModeEnum.HTMLReporting:
					switch (sVarType)
					{
						case "System.Int32":
						case "System.Int64":
							strReplace = "";
							break;
						case "System.Decimal":
						case "System.Double":
						case "System.Single":
							strReplace = "0.0";
							break;
						case "System.DateTime":
							strReplace = "00000000T00:00:00";
							break;
						default:
							strReplace = "";
							break;
					}
					break;
			}
			return strReplace;
		}

        /// <summary>
        /// Given a string, returns an entity object, attribute, or null
        /// </summary>
        /// <param name="inExpression"></param>
        /// <param name="outError"></param>
        /// <returns></returns>
        public virtual object GetEntityOrAttribute(string inExpression, ref string outError)
        {
            string doRepString = "";
            ArrayList lstTokens = ParseTokens(inExpression, ref doRepString);

            return GetEntityOrAttribute(m_Entity, inExpression, lstTokens, ref outError, false, null);
        }

        /// <summary>
        /// Gets an entity or an attribute (EntityAttribute object is created if missing on entity).  Can turn a null result into an empty entity object if alwaysCreateSubentity is true.
        /// </summary>
        /// <param name="inExpression">Expression to evaluate</param>
        /// <param name="outError">Error returned if exception caught</param>
        /// <param name="alwaysCreateSubEntity">Should make an empty entity if none found</param>
        /// <returns>Entity instance, attribute instance, null, or new empty entity instance</returns>
        public virtual object GetEntityOrAttribute(string inExpression, ref string outError, bool alwaysCreateSubEntity)
        {
            string doRepString = "";
            ArrayList lstTokens = ParseTokens(inExpression, ref doRepString);

            return GetEntityOrAttribute(m_Entity, inExpression, lstTokens, ref outError, alwaysCreateSubEntity, null);
        }

        /// <summary>
        /// Gets an entity or an attribute (EntityAttribute object is created if missing on entity).  Can turn a null result into an empty entity object if alwaysCreateSubentity is true.
        /// </summary>
        /// <param name="inExpression">Expression to evaluate</param>
        /// <param name="finalType">Empty entities are of this type when created</param>
        /// <returns>Entity instance</returns>
        public virtual object EnsureEntityExists(string inExpression, Type finalType)
        {
            string outError = "";
            string doRepString = "";
            ArrayList lstTokens = ParseTokens(inExpression, ref doRepString);
            object o = GetEntityOrAttribute(m_Entity, inExpression, lstTokens, ref outError, true, finalType);

            if (o == null)
                throw new RulesEngineException("Could not create entity of type " + finalType.ToString() + " using expression " + inExpression);

            return o;
        }

        /// <summary>
        /// Gets an entity or an attribute (EntityAttribute object is created if missing on entity).  Can turn a null result into an empty entity object if helperOn is true.
        /// </summary>
        /// <param name="Root">Root entity used for the context of this expression substitution/evaluation</param>
        /// <param name="inExpression">Expression to evaluate</param>
        /// <param name="lstTokens">Tokens of the expression</param>
        /// <param name="outError">Error returned if exception caught</param>
        /// <param name="helperOn">Should make an empty entity if none found</param>
        /// <param name="finalType">Type of the empty entity to create for the last token, or null</param>
        /// <returns>Entity instance, attribute instance, null, or new empty entity instance</returns>
        public object GetEntityOrAttribute(DocumentEntity Root, string inExpression, ArrayList lstTokens, ref string outError, bool helperOn, Type finalType)
        {
            AxTrace.TraceEnter();
            object returnObject = Root;
            object strReplace = null;

            if (inExpression == null)
                throw new RulesEngineException("Cannot GetEntityOrAttribute with a null expression");

            for (int i = RootTokenIndex + 1; i < lstTokens.Count; i++)
            {
                string strToken = lstTokens[i].ToString();
                if (i == lstTokens.Count - 1) // last token
                {
                    bool built_in_func = true;

                    switch (strToken.ToUpper())
                    {
                        case "OID":
                            strReplace = (returnObject as DocumentEntity).OID.ToString();
                            break;
                        case "OBID":
                            strReplace = string.Format("{0}{1}{2}", "{", (returnObject as DocumentEntity).OID.OBID.ToString(), "}");
                            break;
                        case "PERISTSTATE":
                        case "PERSISTSTATE":
                            strReplace = (returnObject as DocumentEntity).PersistState.ToString();
                            break;
                        case "COUNT":
                            if (typeof(EntityList).IsInstanceOfType(returnObject))
                                strReplace = (returnObject as EntityList).Count.ToString();
                            else
                                strReplace = "1";
                            break;
                        default:
                            built_in_func = false;
                            break;
                    }

                    bool bInFunction = false;

                    //
                    // Sum[x] function over an attribute of all entities in a list
                    //
                    if (!built_in_func && strToken.ToUpper().StartsWith("SUM[") && (returnObject is EntityList || returnObject is EntityListContainer) && strToken.Length > 5)
                    {
                        EntityList aList = null;

                        if (returnObject is EntityList)
                            aList = (EntityList)returnObject;
                        else
                            aList = (returnObject as EntityListContainer).Entities;

                        try
                        {
                            string sumAttr = strToken.Substring(4, strToken.Length-5);
                            double total = 0;

                            foreach (Entity e in aList)
                            {
                                EntityAttribute eA = e.Attributes[sumAttr];
                                total += Convert.ToDouble(eA.Value);
                            }
                            bInFunction = true;
                            

                            strReplace = total.ToString();
                        }
                        catch (Exception e)
                        {
                            outError = e.Message + " in expression " + strToken;
                        }

                    }

                    if (!built_in_func && !bInFunction)
                    {
                        // semi-hack for backwards reporting compatibility.  We could try to find the nearest
                        // entity attribute, but that could potentially break existing expressions.
                        try
                        {
                            if (returnObject is DocumentEntity)
                            {
                                bInFunction = (returnObject as DocumentEntity).Attributes.Contains(strToken);
                                if (bInFunction)
                                    strReplace = (returnObject as DocumentEntity).Attributes[strToken];
                            }
                        }
                        catch (Exception)
                        {
                            bInFunction = false;
                        }

                        if (!bInFunction)
                        {
                            try
                            {
                                //
                                //  $Document.Body.Word.Scope.INCLUSION[__BackAssociation = '<number>']
                                //

                                if (strToken.IndexOf('[') != -1)
                                {
                                    strReplace = GetEntityFromList(returnObject as DocumentEntity, strToken);
                                    if (strReplace == null && helperOn)
                                    {
                                        // this is for a filter parameter where no entity for that filter exists.  We go and create it via the helper method.
                                        string attributeName = strToken.Substring(0, strToken.IndexOf('['));
                                        strReplace = CreateAssociated(returnObject as DocumentEntity, attributeName, finalType, inExpression);
                                    }
                                }
                                else if (returnObject is DocumentEntity && (returnObject as DocumentEntity).Associated.CheckAssociation(strToken) != null)
                                {
                                    if ((returnObject as DocumentEntity).Associated[strToken].IsList)
                                        strReplace = (returnObject as DocumentEntity).Associated[strToken].AsList;
                                    else
                                    {
                                        strReplace = (returnObject as DocumentEntity).Associated[strToken].AsObject;
                                        if (strReplace == null && helperOn)
                                            strReplace = CreateAssociated(returnObject as DocumentEntity, strToken, finalType, inExpression);
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                outError = "Invalid expression '" + inExpression + "' - Field '" + strToken + "' not found (" + e.Message + ")";
                            }
                        }
                    }
                }
                else
                {
                    //
                    //  resolve general expression, where list is expected.
                    //

                    object o = null;
                    if (strToken.IndexOf('[') != -1)
                    {
                        o = this.GetEntityFromList(returnObject as DocumentEntity, strToken);
                        if (o == null && helperOn)
                        {
                            string assocName = strToken.Substring(0, strToken.IndexOf('['));
                            o = CreateAssociated(returnObject as DocumentEntity, assocName, null, inExpression);
                        }
                    }
                    else if ((returnObject as DocumentEntity).Associated[strToken].IsList)
                        o = (returnObject as DocumentEntity).Associated[strToken].AsList;
                    else
                        o = (returnObject as DocumentEntity).Associated[strToken].AsObject;
                    if (helperOn && o == null)
                        o = CreateAssociated(returnObject as DocumentEntity, strToken, null, inExpression);

                    // If an object we are unsure about does not turn up, return null.  We may not have found the object type,
                    // or it may not exist at all on the template hierarchy
                    if (o != null)
                        returnObject = o;
                    else
                    {
                        strReplace = null;
                        break;
                    }
                }
            }
            AxTrace.TraceExit();
            return strReplace;
        }
        /// <summary>
        /// Create an empty associated entity if none exists of the type of a given association.
        /// </summary>
        /// <param name="parent">Entity that instance is associated with</param>
        /// <param name="assocName">Role name of empty entity to be created</param>
        /// <param name="finalType">Type of the entity to be created in instance of association</param>
        /// <returns>Entity instance</returns>
        private DocumentEntity CreateAssociated(DocumentEntity parent, string assocName, Type finalType, string inExpression)
        {
            DocumentEntity theEntity = null;
            if (finalType != null)
                theEntity = parent.AddAssociated(assocName, finalType);
            else
                theEntity = parent.AddAssociated(assocName);

            if (EntityCreated != null)
                EntityCreated(new EntityCreatedEventArgs(theEntity, inExpression));

            return theEntity;
        }

        /// <summary>
        /// Substitutes an attribute by its value as a string for a certain string.
        /// </summary>
        /// <param name="Root">Root entity</param>
        /// <param name="inExpression">Entire expression to be evaluated</param>
        /// <param name="lstTokens">Tokens of specific attribute reference to be substituted for</param>
        /// <param name="outError">Out - any error message encountered</param>
        /// <returns>string of substituted value or null, the type of the attribute is not returned in this overloaded method</returns>
        protected string SubstituteAttributes(DocumentEntity Root, string inExpression, ArrayList lstTokens, ref string outError)
        {
            Type outType = null;
            return SubstituteAttributes(Root, inExpression, lstTokens, ref outError, out outType);
        }

        /// <summary>
        /// Substitutes an attribute by its value as a string for a certain string.
        /// </summary>
        /// <param name="Root">Root entity</param>
        /// <param name="inExpression">Entire expression to be evaluated</param>
        /// <param name="lstTokens">Tokens of specific attribute reference to be substituted for</param>
        /// <param name="outError">Out - any error message encountered</param>
        /// <param name="elemBaseType">Out - the data type of the attribute, if an attribute is specified and found.</param>
        /// <returns>string of substituted value or null</returns>
        protected string SubstituteAttributes(DocumentEntity Root, string inExpression, ArrayList lstTokens, ref string outError, out Type elemBaseType)
        {
            AxTrace.TraceEnter();
            string strReplace = "";
            Type baseType = typeof(string);

            object o = GetEntityOrAttribute(Root, inExpression, lstTokens, ref outError, false, null);

            // Start substituting the correct value
            if (o != null)
            {
                if (o.GetType() == typeof(DocumentEntity))
                {
                    strReplace = o.GetType().FullName.ToString();
                }
                else if (o.GetType() == typeof(EntityAttribute))
                {
                    // Substitute the attribute value
                    EntityAttribute attrib = (EntityAttribute)o;
                    baseType = attrib.AttributeType;
                    if (attrib.Value != null)
                    {
                        switch (attrib.AttributeType.ToString())
                        {
                            case "System.DateTime":
                                strReplace = ((DateTime)attrib.Value).ToString("yyyyMMddTHH:mm:ss");
                                break;
                            case "System.Byte[]":
                                strReplace = Convert.ToBase64String((byte[])attrib.Value);
                                break;
                            default:
                                if (evaluationMode == EvaluationModeEnum.Expressions)
                                {
                                    strReplace = AxEncoder.ExpressionEncode(attrib.Value.ToString());
                                }
                                else
                                {
                                    if (evaluationMode == EvaluationModeEnum.Reporting)
                                        strReplace = attrib.Text;
                                    else if (evaluationMode == EvaluationModeEnum.HTMLReporting)
                                        strReplace = AxEncoder.EncodeSpecialCharacters(AxEncoder.HTMLEncode(attrib.Text));
                                }
                                break;
                        }
                    }
                }
                else
                {
                    if (o.GetType() == typeof(string))
                    {
                        // the expression already resolved to a string value
                        strReplace = (string)o;
                    }
                    else
                    {
                        if ( EvaluateInheritedDocumentEntityObjects.HasValue && EvaluateInheritedDocumentEntityObjects.Value )
                        {
                            if (o is DocumentEntity)
                            {
                                // output the type name of inherited document entities
                                strReplace = o.GetType().FullName;
                            }
                        }
                    }
                }
            }

            AxTrace.TraceExit("Return Value: " + strReplace);
            elemBaseType = baseType;
            return strReplace;
        }

	}

    #region Event Handler Stuff
    /// <summary>
    /// Event args for EntityParameter's EntityCreated event.
    /// </summary>
    public class EntityCreatedEventArgs : EventArgs
    {
        public DocumentEntity NewEntity;
        public string Expression;

        public EntityCreatedEventArgs(DocumentEntity newEntity, string triggeringExpression)
        {
            NewEntity = newEntity;
            Expression = triggeringExpression;
        }
    }

    #endregion
}
