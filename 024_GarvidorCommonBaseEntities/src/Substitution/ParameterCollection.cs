namespace Garvidor.Common.BaseEntities.Substitution
{
  using System.Collections;

  /// <summary>
  /// The parameters of an Evaluator by name; a parameter added under a name already there takes
  /// its place.
  /// </summary>
  public class ParameterCollection : IEnumerable
  {
    private readonly Hashtable m_Parameters = new Hashtable();

    public void Add(SubstitutionParameter parameter)
    {
      m_Parameters[parameter.Name] = parameter;
    }

    public void Remove(string name)
    {
      m_Parameters.Remove(name);
    }

    public int Count
    {
      get { return m_Parameters.Count; }
    }

    /// <summary>
    /// The parameter of that name, or null.
    /// </summary>
    public SubstitutionParameter this[string name]
    {
      get { return name == null ? null : (SubstitutionParameter)m_Parameters[name]; }
    }

    public IEnumerator GetEnumerator()
    {
      return m_Parameters.Values.GetEnumerator();
    }
  }
}
