/*
 * Base for named placeholder handlers: DoSubstitute turns an expression into a value, and
 * ResolveToParameter returns the parameter able to evaluate an expression.
 */
namespace Garvidor.Common.BaseEntities.Substitution
{
	/// <summary>
	/// Summary description for SubstitutionParameter.
	/// </summary>
	public abstract class SubstitutionParameter
	{
    protected string m_Name;
    
    public string Name
    {
     get { return m_Name; }   
     set { m_Name=value;  }
    }
		public abstract object DoSubstitute(string expression);
    public abstract SubstitutionParameter ResolveToParameter(string expression);
	}
}
