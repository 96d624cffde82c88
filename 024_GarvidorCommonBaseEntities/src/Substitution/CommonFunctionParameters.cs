/*
 * Builds a new array of the built-in function parameters on each call, registering ToDecimalHours
 * and ToShortDate under the names "$ToDecimalHours" and "$ToShortDate".
 */
using System.Collections;
using Garvidor.Common.BaseEntities.Substitution.CommonFunctions;

namespace Garvidor.Common.BaseEntities.Substitution
{
  public class CommonFunctionParameters
  {
    public static FunctionParameter[] GetAllFunctions()
    {
      ArrayList functionList = new ArrayList();
      functionList.Add(new ToDecimalHours("$ToDecimalHours"));
      functionList.Add(new ToShortDate("$ToShortDate"));

      return functionList.ToArray(typeof(FunctionParameter)) as FunctionParameter[];
    }
  }
}
