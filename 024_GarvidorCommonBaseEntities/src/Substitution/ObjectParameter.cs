namespace Garvidor.Common.BaseEntities.Substitution
{
  using System.Reflection;

  /// <summary>
  /// Wraps a plain object (an item of an iteration that is no entity); "$Name.Property" reads the
  /// object's public properties.
  /// </summary>
  public class ObjectParameter : SubstitutionParameter
  {
    private readonly object m_Target;

    public ObjectParameter(string name, object target)
    {
      m_Name = name;
      m_Target = target;
    }

    public override object DoSubstitute(string expression)
    {
      object value = m_Target;
      string[] segments = expression.Split('.');
      for (int i = 1; i < segments.Length && value != null; i++)
      {
        PropertyInfo property = value.GetType().GetProperty(segments[i]);
        if (property == null)
          throw new InvalidMemberException("Invalid member '" + segments[i] + "' in expression '" + expression + "'");
        value = property.GetValue(value, null);
      }
      return value;
    }

    public override SubstitutionParameter ResolveToParameter(string expression)
    {
      return this;
    }
  }
}
