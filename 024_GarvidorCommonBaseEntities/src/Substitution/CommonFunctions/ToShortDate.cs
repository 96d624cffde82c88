/*
 * Helper function that formats its argument text as a short date, returning an empty string when
 * the text is empty, null or cannot be parsed as a date.
 */
namespace Garvidor.Common.BaseEntities.Substitution.CommonFunctions
{
	using System;


	/// <summary>
	/// Summary description for ToShortDate.
	/// </summary>
	public class ToShortDate:FunctionParameter
	{
    public ToShortDate(string name)
    {
      m_Name=name;
    }
		#region SubstitutionParameter Members

    public override object DoSubstitute(string expression)
    {
      string stValue="";

      try{
        if(expression!="")
          stValue=DateTime.Parse(expression).ToShortDateString();
          
      }catch(Exception){}

      return stValue;

    

    }

    /// <summary>
    /// A function needs no further resolution, so the instance itself serves every expression.
    /// </summary>
    public override SubstitutionParameter ResolveToParameter(string expression)
    {
      return this;
    }

    #endregion
  }
}
