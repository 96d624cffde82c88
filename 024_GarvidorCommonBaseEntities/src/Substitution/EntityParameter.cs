/*
 * Wraps one document entity and walks dotted expressions through it. The first segment is the
 * parameter's own name and is skipped, each middle segment follows an association (picking one
 * entity from a list when a where clause is given), and the last segment picks an attribute, a
 * related list, a filtered list or a related object. ResolveToParameter wraps that result in a new
 * entity, list or attribute parameter so it can be evaluated further. Any failure is rethrown as a
 * SubstitutionException that carries the expression.
 */
namespace Garvidor.Common.BaseEntities.Substitution
{
	using System;

	/// <summary>
	/// Summary description for EntityParameter.
	/// </summary>
	public class EntityParameter:SubstitutionParameter
	{
		/// <summary>
		/// With no target set, every lookup returns null.
		/// </summary>
		public EntityParameter()
		{
		}

    public EntityParameter(string name, DocumentEntity target)
    {
      m_TargetEntity=target;
      m_Name=name;
    }



    protected DocumentEntity m_TargetEntity;
    public DocumentEntity TargetEntity
    {
      get{ return m_TargetEntity; }
      set {m_TargetEntity=value;}
    }



    #region SubstitutionParameter Members

    public override object DoSubstitute(string expression)
    {
      return GetTarget(expression);
    }

    private object GetTarget(string expression)
    {

      try
      {
        object objFinal=null;
        
        string stExpressionString=expression;
        string[] exps=stExpressionString.Split('.');

        DocumentEntity dest=m_TargetEntity;

        // Starting at 1 skips the parameter name; a one-segment expression returns null.
        for(int index=1;index<exps.Length;index++)
        {
          
          string stExpression=exps[index];
          
          // The '$' is prepended so the parser can split a where clause off the segment; MainToken
          // then still carries that '$', which Remove strips.
          ParseResult result=ExpressionParser.ParseBlock("$"+exps[index]);

          if(result.HasWhereClause)
            stExpression=result.MainToken.Remove(0,1);

          if(index==exps.Length-1)
          {
              if(dest!=null)
              {
                // An attribute takes precedence over an association with the same name.
                if(dest.Attributes.Contains(stExpression))
                  objFinal=dest.Attributes[stExpression];
                else if(dest.Associated.CheckAssociation(stExpression)!=null)
                {
                  // A where clause on the last segment returns every matching entity; without one,
                  // the association gives its list or its single object.
                  if(result.HasWhereClause)
                    objFinal=dest.Associated[stExpression].AsList.FindEntities(result.WhereAttribute,result.WhereValue);
                  else
                  {
                    if(dest.Associated[stExpression].IsList)
                      objFinal=dest.Associated[stExpression].AsList;
                    else
                      objFinal=dest.Associated[stExpression].AsObject;
                  }
                }
                else
                  throw new InvalidAtttributeException(String.Format("Invalid attribute '{0}' in expression '{1}' ",exps[index],expression));
              }else
                return null;
            break;
          }

           // Once an earlier step yields null, middle segments are skipped and the last one
           // returns null.
           if(dest!=null)
           {
            if(dest.Associated[stExpression]!=null)
            {
              if(result.HasWhereClause)
                dest=dest.Associated[stExpression].AsList.FindEntity(result.WhereAttribute,result.WhereValue);
              else
                dest=dest.Associated[stExpression].AsObject as DocumentEntity;

            }
            else
              throw new InvalidAssociationException(String.Format("Invalid association '{0}' in expression '{1}'",exps[index],expression));
          }
        }
        return objFinal;
      }

      catch(Exception e)
      {
        // The invalid attribute and association exceptions thrown above are also caught here, so
        // they reach callers as the inner exception.
        throw new SubstitutionException(String.Format("Error getting entity target.  Expression '{0}'",expression),e);
      }
    }  
    public override SubstitutionParameter ResolveToParameter(string expression)
    {
      object obj=GetTarget(expression);

      SubstitutionParameter sp=null;
      // Only entities, lists and attributes produce a parameter; any other result, including null,
      // gives null.
      if(obj is Entity)
        sp=new EntityParameter("$Entity",obj as DocumentEntity);
      else if(obj is EntityList)
        sp=new EntityListParameter("$List",obj as EntityList);
      else if(obj is EntityAttribute)
        sp=new EntityAttributeParameter("$Attribute",obj as EntityAttribute);

      return sp;
    }

    #endregion

  }
}
