namespace Garvidor.Common.BaseEntities.Substitution
{
  /// <summary>
  /// Evaluates "$TypeOf(expression)": the name of the type of the entity, list or attribute value
  /// that the expression names.
  /// </summary>
  public class TypeOfEvaluator
  {
    private readonly Evaluator m_Evaluator;
    private readonly string m_Arguments;

    public TypeOfEvaluator(Evaluator evaluator, string arguments)
    {
      m_Evaluator = evaluator;
      m_Arguments = arguments.Trim();
    }

    public object Evaluate()
    {
      SubstitutionParameter parameter = m_Arguments.StartsWith("$") ? m_Evaluator.ResolveToParameter(m_Arguments) : null;
      if (parameter is EntityParameter)
      {
        DocumentEntity entity = ((EntityParameter)parameter).TargetEntity;
        return entity != null ? entity.GetType().Name : null;
      }
      if (parameter is EntityAttributeParameter)
        return ((EntityAttributeParameter)parameter).InnerAttribute.AttributeType.Name;
      if (parameter is IterationParameter)
        return typeof(EntityList).Name;

      // The arguments come here already expanded, and an entity expands to its full type name.
      int lastDot = m_Arguments.LastIndexOf('.');
      return lastDot >= 0 ? m_Arguments.Substring(lastDot + 1) : m_Arguments;
    }
  }
}
