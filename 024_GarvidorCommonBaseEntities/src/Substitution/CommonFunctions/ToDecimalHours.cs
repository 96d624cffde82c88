/*
 * A function parameter that divides a numeric expression by 60 and formats the result with one
 * decimal place.
 */
using System;

namespace Garvidor.Common.BaseEntities.Substitution.CommonFunctions
{
  public class ToDecimalHours : FunctionParameter
  {
    public ToDecimalHours(string name)
		{
			m_Name = name;
		}

    public override object DoSubstitute(string expression)
    {
      String strValue = "";
      try
      {
        Double value = Convert.ToDouble(expression);

        // Math.Round rounds halves to even, so "135" gives 2.25 and then "2.2", while "90" gives
        // "1.5". N1 uses the current culture's separators, and input that cannot be parsed yields
        // an empty string.
        strValue = Math.Round(value / 60, 1).ToString("N1");
      }
      catch(Exception)
      {
      }


			return strValue;
		}

    public override SubstitutionParameter ResolveToParameter(string expression)
		{
			return this;
		}
	}
}
