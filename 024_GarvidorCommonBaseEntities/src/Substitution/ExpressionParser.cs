/*
 * Cuts one '$' block out of template text and evaluates the conditions of $If.
 *
 * A block is: $Name, then any number of ".Segment" or "[Attribute=Value]" parts, then optionally
 * "(arguments)", and after the arguments optionally "{body}" and "else{else body}". For example
 * "$If($Doc.Status==Open){yes}else{no}" or "$ForEach($Line in $Doc.Lines){$Line.Qty }".
 * A "[Attribute=Value]" straight after the name is the where clause of that name.
 */
namespace Garvidor.Common.BaseEntities.Substitution
{
  using System;
  using System.Globalization;

  /// <summary>
  /// One block found by ExpressionParser.ParseBlock.
  /// </summary>
  public class ParseResult
  {
    /// <summary>The whole text of the block, from its '$' on.</summary>
    public string Block = "";
    /// <summary>The '$' and the name up to the first '.', '[' or '('.</summary>
    public string MainToken = "";
    public string Arguments = "";
    public string Body = "";
    public string ElseBody = "";
    public bool HasWhereClause = false;
    public string WhereAttribute = null;
    public string WhereValue = null;
  }

  public class ExpressionParser
  {
    private const string ElseKeyword = "else";

    /// <summary>
    /// Parses the block at the start of text, which starts with '$'.
    /// </summary>
    public static ParseResult ParseBlock(string text)
    {
      ParseResult result = new ParseResult();
      int pos = 1;
      while (pos < text.Length && IsNameChar(text[pos]))
        pos++;
      result.MainToken = text.Substring(0, pos);

      if (pos < text.Length && text[pos] == '[')
      {
        int end = FindClose(text, pos, '[', ']');
        if (end > 0)
        {
          string where = text.Substring(pos + 1, end - pos - 1);
          int eq = where.IndexOf('=');
          if (eq > 0)
          {
            result.HasWhereClause = true;
            result.WhereAttribute = where.Substring(0, eq).Trim();
            result.WhereValue = where.Substring(eq + 1).Trim();
          }
          pos = end + 1;
        }
      }

      // The rest of the path: ".Segment" and "[...]" parts.
      while (pos < text.Length)
      {
        if (text[pos] == '.' && pos + 1 < text.Length && IsNameChar(text[pos + 1]))
        {
          pos++;
          while (pos < text.Length && IsNameChar(text[pos]))
            pos++;
        }
        else if (text[pos] == '[')
        {
          int end = FindClose(text, pos, '[', ']');
          if (end < 0)
            break;
          pos = end + 1;
        }
        else
          break;
      }

      if (pos < text.Length && text[pos] == '(')
      {
        int end = FindClose(text, pos, '(', ')');
        if (end < 0)
          throw new SubstitutionException("No closing bracket for the arguments of " + result.MainToken);
        result.Arguments = text.Substring(pos + 1, end - pos - 1);
        pos = end + 1;

        if (pos < text.Length && text[pos] == '{')
        {
          int end2 = FindClose(text, pos, '{', '}');
          if (end2 < 0)
            throw new SubstitutionException("No closing brace for the body of " + result.MainToken);
          result.Body = text.Substring(pos + 1, end2 - pos - 1);
          pos = end2 + 1;

          if (string.CompareOrdinal(text, pos, ElseKeyword + "{", 0, ElseKeyword.Length + 1) == 0)
          {
            int start = pos + ElseKeyword.Length;
            int end3 = FindClose(text, start, '{', '}');
            if (end3 < 0)
              throw new SubstitutionException("No closing brace for the else body of " + result.MainToken);
            result.ElseBody = text.Substring(start + 1, end3 - start - 1);
            pos = end3 + 1;
          }
        }
      }

      result.Block = text.Substring(0, pos);
      return result;
    }

    /// <summary>
    /// Evaluates a condition whose tokens are already expanded: comparisons with ==, !=, &lt;=,
    /// &gt;=, &lt; or &gt; (as numbers when both sides are numbers, else as text), joined by &amp;&amp;
    /// and ||. A value alone is true unless it is empty, "0" or "false".
    /// </summary>
    public static bool EvaluateComparsion(string condition)
    {
      string[] orParts = condition.Split(new string[] { "||" }, StringSplitOptions.None);
      foreach (string orPart in orParts)
      {
        bool all = true;
        foreach (string andPart in orPart.Split(new string[] { "&&" }, StringSplitOptions.None))
        {
          if (!EvaluateSingle(andPart))
          {
            all = false;
            break;
          }
        }
        if (all)
          return true;
      }
      return false;
    }

    private static bool EvaluateSingle(string condition)
    {
      string[] operators = new string[] { "==", "!=", "<=", ">=", "<", ">" };
      foreach (string op in operators)
      {
        int index = condition.IndexOf(op);
        if (index < 0)
          continue;
        string lhs = condition.Substring(0, index).Trim();
        string rhs = condition.Substring(index + op.Length).Trim();
        int compare;
        double dl, dr;
        if (double.TryParse(lhs, NumberStyles.Any, CultureInfo.InvariantCulture, out dl)
          && double.TryParse(rhs, NumberStyles.Any, CultureInfo.InvariantCulture, out dr))
          compare = dl.CompareTo(dr);
        else
          compare = string.Compare(lhs, rhs, StringComparison.Ordinal);

        switch (op)
        {
          case "==": return compare == 0;
          case "!=": return compare != 0;
          case "<=": return compare <= 0;
          case ">=": return compare >= 0;
          case "<": return compare < 0;
          default: return compare > 0;
        }
      }
      string value = condition.Trim();
      return value.Length > 0 && value != "0" && !value.Equals("false", StringComparison.OrdinalIgnoreCase);
    }

    private static bool IsNameChar(char c)
    {
      return char.IsLetterOrDigit(c) || c == '_';
    }

    private static int FindClose(string text, int openPos, char open, char close)
    {
      int depth = 0;
      for (int i = openPos; i < text.Length; i++)
      {
        if (text[i] == open)
          depth++;
        else if (text[i] == close && --depth == 0)
          return i;
      }
      return -1;
    }
  }
}
