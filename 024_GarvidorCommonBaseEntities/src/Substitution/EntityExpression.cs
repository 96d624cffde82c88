/*
 * Resolves dotted expressions against an entity or a document. It walks named associations from a
 * starting entity and reads the last name as an attribute or association. An instance binds one
 * token and target, while the static Resolve does the work and can also be called directly. Paths
 * that cannot be resolved give null or a marker string instead of an exception; other failures are
 * rethrown with the expression attached.
 */
using System;
using System.Collections.Generic;

namespace Garvidor.Common.BaseEntities.Substitution
{
    public class EntityExpression
    {
        private string m_Token;
        private object m_Target = null;

        public EntityExpression(string documentToken, EntityDocument document)
        {
            m_Token = documentToken;
            m_Target = document;
        }

        public EntityExpression(string entityToken, DocumentEntity entity)
        {
            m_Token = entityToken;
            m_Target = entity;
        }

        public object Resolve(string expression)
        {
            return Resolve(expression, m_Target, m_Token);
        }

        public static object Resolve(string expression, object source, string token)
        {
            object value = null;
            try
            {
                // An exact, case-sensitive match returns the bound source itself.
                if (expression == token)
                    value = source;
                else
                {
                    // Index 0 is the token naming the source, so walking starts at 1. A document
                    // also skips index 1 and starts from its Root, so in "$Doc.X.Name" the X is
                    // skipped whatever it says.
                    int start = 1;
                    String correctedExpression = expression;
                    String[] tokens = correctedExpression.Split('.');
                    // Stays null when source is neither kind, so any path with a name after the
                    // token resolves to "{no object}".
                    DocumentEntity source2 = null;

                    if (source is DocumentEntity)
                        source2 = source as DocumentEntity;
                    else if (source is EntityDocument)
                    {
                        source2 = (source as EntityDocument).Root;
                        start = 2;		//Skip first token
                    }

                    for (int i = start; i < tokens.Length; i++)
                    {
                        string tok = tokens[i];
                        // A token carrying a where clause keeps only its main name, minus the "$"
                        // that was added for parsing.
                        ParseResult result = ExpressionParser.ParseBlock("$" + tokens[i]);
                        if (result.HasWhereClause)
                            tok = result.MainToken.Remove(0, 1);

                        // The last token prefers a non-null attribute, then an association. With a
                        // where clause it picks one entity from the list; otherwise it takes the
                        // whole list or the single object. If neither matches, value stays null.
                        if (i == (tokens.Length - 1)) //Last Token
                        {
                            if (source2 != null)
                            {
                                if (source2.Attributes.Contains(tok) && source2.Attributes[tok] != null)
                                {
                                    value = source2.Attributes[tok];
                                }
                                else if (source2.Associated[tok] != null)
                                {

                                    if (result.HasWhereClause)
                                        value = source2.Associated[tok].AsList.FindEntity(result.WhereAttribute, result.WhereValue);
                                    else
                                    {
                                        if (source2.Associated[tok].IsList)
                                            value = source2.Associated[tok].AsList;
                                        else
                                            value = source2.Associated[tok].AsObject;
                                    }
                                }
                            }
                            else
                                value = "{no object}";
                        }
                        else
                        {
                            // Intermediate tokens move source2 along the association. A filter
                            // that finds nothing, or an object that is not a DocumentEntity,
                            // leaves source2 null, and the final token then reports "{no object}".
                            if (source2 != null)
                            {
                                if (source2.Associated[tok] != null)
                                {
                                    if (result.HasWhereClause)
                                        source2 = source2.Associated[tok].AsList.FindEntity(result.WhereAttribute, result.WhereValue) as DocumentEntity;
                                    else
                                        source2 = source2.Associated[tok].AsObject as DocumentEntity;
                                }
                                else
                                {
                                    value = "{invalid association: " + tokens[i] + " in " + expression + "}";
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // wraps exception in adds expression and source to the error
                throw new BaseEntityException(String.Format("expression = {0}, source = {1}, token = {2}", expression, source == null ? "null" : source.ToString(), token), e);
            }
            return value;
        }
    }
}
