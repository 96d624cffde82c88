// Part of the ODP.NET stand-in: turns the Oracle SQL that the code writes into PostgreSQL SQL.
// Bind variables ":name" become Npgsql parameters; ROWNUM limits become LIMIT; SYSDATE, a table in parentheses,
// subqueries without an alias, TO_TIMESTAMP's fractional seconds "FF", TO_DATE's time, one-call PL/SQL blocks, ALTER SESSION SET CURRENT_SCHEMA and "(+)" outer joins
// get their PostgreSQL form. Tables, views (such as DUAL) and functions come from database/.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Oracle.DataAccess.Client
{
    internal static class OracleSql
    {
        private const RegexOptions Opt = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        /// <summary>
        /// Returns the PostgreSQL text; names gets the bind variables in order of first use, the
        /// n-th one written as @pn.
        /// </summary>
        public static string Translate(string sql, List<string> names)
        {
            string s = sql.Trim();
            Match block = Regex.Match(s, @"^begin\s+([^;]*?)\s*;\s*end\s*;?$", Opt);
            if (block.Success)
                s = "SELECT " + block.Groups[1].Value;
            Match schema = Regex.Match(s, @"^alter\s+session\s+set\s+current_schema\s*=\s*(\w+)$", Opt);
            if (schema.Success)
                return "SET search_path TO " + schema.Groups[1].Value + ", public";
            s = s.TrimEnd(';');

            s = BindVariables(s, names);
            s = OuterJoins(s);
            s = Regex.Replace(s, @"\bFROM\s*\(\s*(\w+)\s*\)", "FROM $1", Opt);
            s = Regex.Replace(s, @"\bSYSDATE\b", "LOCALTIMESTAMP", Opt);
            s = Regex.Replace(s, @"\bSYSTIMESTAMP\b", "CURRENT_TIMESTAMP", Opt);
            s = Regex.Replace(s, @"(\bTO_TIMESTAMP\s*\([^,]*,\s*'[^']*?)FF(?![1-9])", "$1US", Opt);
            s = ToDate(s);
            s = RownumLimits(s);
            s = Regex.Replace(s, @"\bROWNUM\b", "row_number() over ()", Opt);
            s = Regex.Replace(s, @"\bFROM\s*\(\s*(\w+)\s*\)", "FROM $1", Opt);
            return AliasSubqueries(s);
        }

        /// <summary>Where the name of a bind variable whose colon stands before <paramref name="i"/> begins; past the end when none does.</summary>
        private static int BindNameStart(string s, int i)
        {
            int j = i;
            while (j < s.Length && s[j] == ' ')
                j++;
            return j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_') ? j : s.Length;
        }

        private static string BindVariables(string s, List<string> names)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (c == '\'' || c == '"')
                {
                    int end = s.IndexOf(c, i + 1);
                    while (end > 0 && end + 1 < s.Length && s[end + 1] == c)
                        end = s.IndexOf(c, end + 2);
                    if (end < 0) end = s.Length - 1;
                    sb.Append(s, i, end - i + 1);
                    i = end + 1;
                }
                else if (c == ':' && i + 1 < s.Length && (s[i + 1] == ':' || s[i + 1] == '='))
                {
                    sb.Append(s, i, 2);
                    i += 2;
                }
                else if (c == ':' && BindNameStart(s, i + 1) < s.Length)
                {
                    // Oracle also reads a bind variable with blanks after its colon (": name")
                    int start = BindNameStart(s, i + 1), j = start;
                    while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '$' || s[j] == '#'))
                        j++;
                    string name = s.Substring(start, j - start);
                    int n = names.FindIndex(x => string.Equals(x, name, System.StringComparison.OrdinalIgnoreCase));
                    if (n < 0)
                    {
                        names.Add(name);
                        n = names.Count - 1;
                    }
                    sb.Append("@p").Append(n);
                    i = j;
                }
                else
                {
                    sb.Append(c);
                    i++;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Oracle's TO_DATE keeps the time its format mask reads, PostgreSQL's to_date drops it:
        /// "TO_DATE(x, mask)" becomes "TO_TIMESTAMP(x, mask)::timestamp".
        /// </summary>
        private static string ToDate(string s)
        {
            Match m;
            while ((m = Regex.Match(s, @"\bTO_DATE\s*\(", Opt)).Success)
            {
                int open = m.Index + m.Length - 1, k = ClosingParenthesis(s, open);
                if (k >= s.Length) break;
                s = s.Substring(0, m.Index) + "TO_TIMESTAMP(" + s.Substring(open + 1, k - open) + "::timestamp" + s.Substring(k + 1);
            }
            return s;
        }

        /// <summary>
        /// "ROWNUM = 1", "ROWNUM &lt;= n" and "ROWNUM &lt; n" become TRUE, and the query they stand in
        /// (up to the parenthesis that closes it) gets the matching LIMIT.
        /// </summary>
        private static string RownumLimits(string s)
        {
            Regex cond = new Regex(@"\bROWNUM\s*(<=|<|=)\s*(@p\d+|\d+)", Opt);
            Match m;
            while ((m = cond.Match(s)).Success)
            {
                string limit = m.Groups[2].Value;
                if (m.Groups[1].Value == "<")
                    limit = "(" + limit + " - 1)";
                else if (m.Groups[1].Value == "=")
                    limit = "1";
                s = s.Substring(0, m.Index) + "TRUE" + s.Substring(m.Index + m.Length);
                int depth = 0, k = m.Index;
                for (; k < s.Length; k++)
                {
                    if (s[k] == '(') depth++;
                    else if (s[k] == ')' && --depth < 0) break;
                }
                s = s.Substring(0, k) + " LIMIT " + limit + s.Substring(k);
            }
            return s;
        }

        /// <summary>
        /// A query "FROM a x, b y WHERE ... AND x.k = y.k(+) ..." becomes "FROM a x LEFT JOIN b y ON x.k = y.k":
        /// each table marked with (+) is left-joined on its marked conditions, the other tables are cross-joined
        /// and the other conditions stay in WHERE.
        /// </summary>
        private static string OuterJoins(string s)
        {
            Match m = Regex.Match(s, @"^(SELECT\b.*?\bFROM\s+)(.*?)\s+WHERE\s+(.*?)(\s+(?:ORDER|GROUP)\s+BY\b.*)?$", Opt);
            if (s.IndexOf("(+)") < 0 || !m.Success)
                return s;
            Dictionary<string, List<string>> on = new Dictionary<string, List<string>>(System.StringComparer.OrdinalIgnoreCase);
            List<string> where = new List<string>();
            foreach (string condition in Regex.Split(m.Groups[3].Value, @"\s+AND\s+", Opt))
            {
                Match outer = Regex.Match(condition, @"(\w+)\.\w+\s*\(\+\)");
                if (!outer.Success)
                    where.Add(condition);
                else if (on.ContainsKey(outer.Groups[1].Value))
                    on[outer.Groups[1].Value].Add(condition.Replace("(+)", ""));
                else
                    on[outer.Groups[1].Value] = new List<string> { condition.Replace("(+)", "") };
            }
            string[] tables = m.Groups[2].Value.Split(',').Select(t => t.Trim()).ToArray();
            StringBuilder sb = new StringBuilder(m.Groups[1].Value).Append(tables[0]);
            foreach (string table in tables.Skip(1))
            {
                string alias = Regex.Match(table, @"(\w+)$").Groups[1].Value;
                if (on.ContainsKey(alias))
                    sb.Append(" LEFT JOIN ").Append(table).Append(" ON ").Append(string.Join(" AND ", on[alias]));
                else
                    sb.Append(" CROSS JOIN ").Append(table);
            }
            if (where.Count > 0)
                sb.Append(" WHERE ").Append(string.Join(" AND ", where));
            return sb.Append(m.Groups[4].Value).ToString();
        }

        /// <summary>The index of the parenthesis that closes the one at open, or the text's length.</summary>
        private static int ClosingParenthesis(string s, int open)
        {
            int k = open, depth = 0;
            for (; k < s.Length; k++)
            {
                if (s[k] == '(') depth++;
                else if (s[k] == ')' && --depth == 0) break;
            }
            return k;
        }

        /// <summary>PostgreSQL wants an alias on every subquery in FROM.</summary>
        private static string AliasSubqueries(string s)
        {
            Regex open = new Regex(@"\bFROM\s*\(\s*SELECT\b", Opt);
            int start = 0, n = 0;
            Match m;
            while ((m = open.Match(s, start)).Success)
            {
                int k = ClosingParenthesis(s, s.IndexOf('(', m.Index));
                if (k >= s.Length) break;
                string rest = s.Substring(k + 1);
                Match next = Regex.Match(rest, @"^\s*(\w*)");
                string word = next.Groups[1].Value.ToUpperInvariant();
                if (word == "" || Regex.IsMatch(word, "^(WHERE|ORDER|GROUP|HAVING|UNION|MINUS|EXCEPT|INTERSECT|FOR|LIMIT|LEFT|RIGHT|INNER|JOIN|CROSS|FULL|ON)$"))
                    s = s.Substring(0, k + 1) + " sq" + (n++) + s.Substring(k + 1);
                start = m.Index + m.Length;
            }
            return s;
        }
    }
}
