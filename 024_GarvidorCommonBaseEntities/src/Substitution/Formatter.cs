namespace Garvidor.Common.BaseEntities.Substitution
{
  using System;
  using System.Globalization;

  /// <summary>
  /// Turns an evaluated value into output text; derive from it to format values otherwise.
  /// </summary>
  public class Formatter
  {
    public virtual string Format(object value)
    {
      if (value == null)
        return string.Empty;
      if (value is EntityAttribute)
        return ((EntityAttribute)value).Text;
      return Convert.ToString(value, CultureInfo.CurrentCulture);
    }
  }
}
