// Part of the Vega One SQL Server stand-in: turns the T-SQL the programs send into MariaDB statements.
using System.Text;
using System.Text.RegularExpressions;

namespace VegaSqlServer;

/// <summary>One MariaDB statement; Silent ones only assign variables and send no rows back.</summary>
public record Statement(string Sql, bool Silent);

public static class TSql
{
    static readonly Regex Declare = new(@"^DECLARE\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    static readonly Regex DeclaredVariable = new(@"^(@\w+)\s+[^=]*?(?:=\s*(.*))?$", RegexOptions.Singleline);
    static readonly Regex SelectAssign = new(@"^SELECT\s+@\w+\s*=(?!=)", RegexOptions.IgnoreCase);
    static readonly Regex Assignment = new(@"^(@\w+)\s*=\s*(.*)$", RegexOptions.Singleline);
    static readonly Regex IsNull = new(@"\bISNULL\s*\(", RegexOptions.IgnoreCase);
    static readonly Regex PlusConcat = new(@"('(?:[^']|'')*')\s*\+\s*(@\w+)\s*\+\s*('(?:[^']|'')*')");

    public static List<Statement> ToMariaDb(string batch)
    {
        var result = new List<Statement>();
        foreach (string part in SplitTopLevel(StripComments(batch), ';'))
        {
            string sql = PlusConcat.Replace(OutsideStrings(part.Trim(), s => IsNull.Replace(s, "IFNULL(")), "CONCAT($1, $2, $3)");
            if (sql.Length == 0)
            {
                continue;
            }
            Match declare = Declare.Match(sql);
            if (declare.Success)
            {
                // DECLARE @a INT = 1, @b INT  ->  SET @a = 1, @b = NULL
                var sets = SplitTopLevel(declare.Groups[1].Value, ',').Select(v => DeclaredVariable.Match(v.Trim()))
                    .Select(m => m.Groups[1].Value + " = " + (m.Groups[2].Success ? m.Groups[2].Value.Trim() : "NULL"));
                result.Add(new Statement("SET " + string.Join(", ", sets), true));
            }
            else if (SelectAssign.IsMatch(sql))
            {
                // SELECT @a = e1, @b = e2 FROM t  ->  one SELECT @a := e1 FROM t per variable, in order,
                // so each row assigns in turn and the last row's values stay, as in T-SQL.
                string body = sql.Substring("SELECT".Length);
                int from = IndexOfTopLevelWord(body, "FROM");
                string list = from < 0 ? body : body.Substring(0, from);
                string rest = from < 0 ? "" : " " + body.Substring(from);
                foreach (string item in SplitTopLevel(list, ','))
                {
                    Match m = Assignment.Match(item.Trim());
                    result.Add(new Statement("SELECT " + m.Groups[1].Value + " := " + m.Groups[2].Value.Trim() + rest, true));
                }
            }
            else
            {
                result.Add(new Statement(sql, false));
            }
        }
        return result;
    }

    static string StripComments(string sql)
    {
        var sb = new StringBuilder();
        for (int i = 0; i < sql.Length; i++)
        {
            if (sql[i] == '\'')
            {
                int end = EndOfString(sql, i);
                sb.Append(sql, i, end - i);
                i = end - 1;
            }
            else if (sql[i] == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
            {
                while (i < sql.Length && sql[i] != '\n') i++;
                sb.Append('\n');
            }
            else if (sql[i] == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
            {
                int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                i = end < 0 ? sql.Length : end + 1;
                sb.Append(' ');
            }
            else
            {
                sb.Append(sql[i]);
            }
        }
        return sb.ToString();
    }

    /// <summary>Index just past the string literal that starts at <paramref name="start"/> ('' is a quote inside it).</summary>
    static int EndOfString(string sql, int start)
    {
        int i = start + 1;
        while (i < sql.Length)
        {
            if (sql[i] == '\'')
            {
                if (i + 1 < sql.Length && sql[i + 1] == '\'') { i += 2; continue; }
                return i + 1;
            }
            i++;
        }
        return sql.Length;
    }

    static string OutsideStrings(string sql, Func<string, string> rewrite)
    {
        var sb = new StringBuilder();
        int i = 0;
        while (i < sql.Length)
        {
            int quote = sql.IndexOf('\'', i);
            if (quote < 0) quote = sql.Length;
            sb.Append(rewrite(sql.Substring(i, quote - i)));
            if (quote == sql.Length) break;
            int end = EndOfString(sql, quote);
            sb.Append(sql, quote, end - quote);
            i = end;
        }
        return sb.ToString();
    }

    /// <summary>Splits at <paramref name="separator"/> outside string literals and parentheses.</summary>
    static List<string> SplitTopLevel(string sql, char separator)
    {
        var parts = new List<string>();
        int depth = 0, start = 0;
        for (int i = 0; i < sql.Length; i++)
        {
            char c = sql[i];
            if (c == '\'') { i = EndOfString(sql, i) - 1; }
            else if (c == '(') depth++;
            else if (c == ')') depth--;
            else if (c == separator && depth == 0)
            {
                parts.Add(sql.Substring(start, i - start));
                start = i + 1;
            }
        }
        parts.Add(sql.Substring(start));
        return parts;
    }

    static int IndexOfTopLevelWord(string sql, string word)
    {
        int depth = 0;
        for (int i = 0; i < sql.Length; i++)
        {
            char c = sql[i];
            if (c == '\'') { i = EndOfString(sql, i) - 1; }
            else if (c == '(') depth++;
            else if (c == ')') depth--;
            else if (depth == 0 && string.Compare(sql, i, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) == 0
                && (i == 0 || !char.IsLetterOrDigit(sql[i - 1]))
                && (i + word.Length == sql.Length || !char.IsLetterOrDigit(sql[i + word.Length])))
            {
                return i;
            }
        }
        return -1;
    }
}
