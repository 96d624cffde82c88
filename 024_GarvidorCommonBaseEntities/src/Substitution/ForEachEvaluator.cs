namespace Garvidor.Common.BaseEntities.Substitution
{
  using System.Text;

  /// <summary>
  /// Evaluates "$ForEach($Item in list expression){body}": the body once for each item of the
  /// list, with $Item standing for that item.
  /// </summary>
  public class ForEachEvaluator
  {
    private const string InKeyword = " in ";
    private readonly Evaluator m_Evaluator;
    private readonly string m_Arguments;
    private readonly string m_Body;

    public ForEachEvaluator(Evaluator evaluator, string arguments, string body)
    {
      m_Evaluator = evaluator;
      m_Arguments = arguments;
      m_Body = body;
    }

    public object Evaluate()
    {
      int inPos = m_Arguments.IndexOf(InKeyword);
      if (inPos < 0)
        throw new SubstitutionException("$ForEach needs '$Item in expression', not '" + m_Arguments + "'");
      string itemName = m_Arguments.Substring(0, inPos).Trim();
      string listExpression = m_Arguments.Substring(inPos + InKeyword.Length).Trim();

      IterationParameter list = m_Evaluator.ResolveToParameter(listExpression) as IterationParameter;
      if (list == null)
        throw new SubstitutionException("$ForEach: '" + listExpression + "' is not a list");

      // An item name that is already a parameter is hidden while the loop runs.
      SubstitutionParameter hidden = m_Evaluator.Parameters[itemName];
      StringBuilder result = new StringBuilder();
      try
      {
        foreach (object item in list)
        {
          SubstitutionParameter itemParameter = list.CreateParameter(itemName, item);
          if (itemParameter == null)
            continue;
          m_Evaluator.Parameters.Add(itemParameter);
          result.Append(m_Evaluator.EvaluateString(m_Body, true));
        }
      }
      finally
      {
        m_Evaluator.Parameters.Remove(itemName);
        if (hidden != null)
          m_Evaluator.Parameters.Add(hidden);
      }
      return result.ToString();
    }
  }
}
