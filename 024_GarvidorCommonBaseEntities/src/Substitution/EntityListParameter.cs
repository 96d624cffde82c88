/*
 * Aggregates over a list of entities. An expression such as "X.COUNT" returns the item count as
 * text, while "X.Amount" or "X.Amount[Status=Open]" sums a numeric attribute across the items,
 * optionally only over items whose filter attribute text matches. CreateParameter wraps each
 * non-deleted item as an EntityParameter so it can be iterated, and ResolveToParameter answers
 * only to its own exact name.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.BaseEntities.Substitution
{
	/// <summary>
	/// Summary description for EntityListParameter.
	/// </summary>
	public class EntityListParameter:IterationParameter
	{
    public EntityListParameter(string name,EntityList list):base(name,list)
    {
    }
    #region EntityListParameter Members

    public override object DoSubstitute(string expression)
    {
      string stExpresssion=expression;
      string[] exps=stExpresssion.Split('.');
      // Only two-part expressions are handled; anything else, including the bare list name, yields
      // null.
      if(exps.Length==2)
      {
        //can either be an attribute field or a field in a child object...field[value]
        string stAttribute=exps[1];
        string stCondition=null;
        if(stAttribute.IndexOf("[")>=0 && stAttribute.IndexOf("]")>=0)
        {
          //this is a child object field, get the relation out of the name
          int iPos=stAttribute.IndexOf("[");
          int iLength=stAttribute.IndexOf("]")-iPos;
          // For "Amount[Status=Open]", iPos is 6 and ']' is at 18, so iLength is 12,
          // Substring(7,11) gives "Status=Open" and stAttribute becomes "Amount".
          stCondition=stAttribute.Substring(iPos+1,iLength-1);

          stAttribute=stAttribute.Substring(0,iPos);


        }
        // COUNT ignores any condition and counts every item, returning text rather than a number.
        if(stAttribute=="COUNT")
          return ((EntityList)m_TargetObject).Count.ToString();
        double dblSum=0;
        Type type=typeof(double);
        foreach(Entity item in (EntityList)m_TargetObject)
        {
          bool bConditionPasses=true;
          if(stCondition!=null && stCondition!="")
          {
            bConditionPasses=false;
            // The filter compares the text of the attribute named before the first '=' with the
            // part after the last '='; without '=' every item fails, and items whose attribute is
            // null never pass.
            string[] condition=stCondition.Split('=');
            if(condition.Length>1)
            {
              string stValue=null;
              if(item.Attributes[condition[0]].Value!=null)
                stValue=item.Attributes[condition[0]].Value.ToString();
                
              if(stValue==condition[condition.Length-1])
                bConditionPasses=true;
            }
          }

          type=item.Attributes[stAttribute].AttributeType;
          if(bConditionPasses)
          {

            if(item.Attributes[stAttribute].Value!=null)
            dblSum+=Convert.ToDouble(item.Attributes[stAttribute].Value);
          }
          
        }
        return dblSum;

      }



      return null;

    }

    /// <summary>
    /// Deleted items give null, so callers must skip null results.
    /// </summary>
    public override SubstitutionParameter CreateParameter(string name,object obj)
    {
      if(((Entity)obj).PersistState!=Entity.EntityState.Deleted)
        return new EntityParameter(name,(DocumentEntity)obj);
      else
        return null;
    }

    public override SubstitutionParameter ResolveToParameter(string expression)
    {
      if(expression==Name)
        return this;
      else 
        return null;
    }

    #endregion
  }
}
