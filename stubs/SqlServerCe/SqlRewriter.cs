// Part of the SQL Server Compact stand-in: rewrites the T-SQL forms that LINQ to SQL sends into SQLite's by
// general rules, never by matching a whole query.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    static class SqlRewriter
    {
        const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        // CONVERT_DATETIME(text): a date read from text in the invariant culture's month/day/year
        // layout, CONVERT's style 101.
        [SqliteFunction(Name = "CONVERT_DATETIME", Arguments = 1, FuncType = FunctionType.Scalar)]
        public sealed class ConvertDateTime : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return DateTime.Parse(System.Convert.ToString(args[0], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            }
        }

        public static string Rewrite(string sql)
        {
            // SQLite cannot add a constraint to an existing table.
            if (Regex.IsMatch(sql, @"^\s*ALTER\s+TABLE\b.*\bFOREIGN\s+KEY\b", Options))
                return string.Empty;

            // A schema-qualified table name becomes one table name: [Schema].[Table] -> [Schema.Table].
            sql = Regex.Replace(sql, @"\b(FROM|JOIN|INTO|UPDATE|TABLE|REFERENCES)(\s+)\[([^\]]+)\]\.\[([^\]]+)\]", "$1$2[$3.$4]", Options);

            // An IDENTITY column is SQLite's row id, which is then the table's only primary key.
            if (Regex.IsMatch(sql, @"\bNOT\s+NULL\s+IDENTITY\b", Options))
            {
                sql = Regex.Replace(sql, @"\w+\s+NOT\s+NULL\s+IDENTITY\b", "INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT", Options);
                sql = Regex.Replace(sql, @",\s*CONSTRAINT\s+\[[^\]]*\]\s+PRIMARY\s+KEY\s*\([^)]*\)", string.Empty, Options);
            }

            sql = Regex.Replace(sql, "@@IDENTITY", "last_insert_rowid()", Options);
            sql = ReplaceCalls(sql, "DATEPART", DatePart);
            sql = ReplaceCalls(sql, "CONVERT", Convert);
            // + next to a string literal or a text CAST joins strings.
            sql = Regex.Replace(sql, @"('|\bAS TEXT\))(\s*)\+", "$1$2||", Options);
            sql = Regex.Replace(sql, @"\+(\s*)'", "||$1'", Options);
            sql = InlineApply(sql);
            sql = MoveTop(sql);
            return sql;
        }

        // SQLite has no APPLY. An applied subquery of aggregates gives one row for each outer row, so
        // each use of one of its columns, [tN].[name], becomes a scalar subquery of that column.
        static string InlineApply(string sql)
        {
            Match apply;
            while ((apply = Regex.Match(sql, @"\s(OUTER|CROSS)\s+APPLY\s*\(", Options)).Success)
            {
                int end;
                string subquery = Arguments(sql, apply.Index + apply.Length, out end)[0];
                Match alias = Regex.Match(sql.Substring(end + 1), @"^\s*AS\s+(\[\w+\])", Options);
                sql = sql.Substring(0, apply.Index) + sql.Substring(end + 1 + alias.Length);

                int from = TopLevel(subquery, "FROM");
                int select = TopLevel(subquery, "SELECT") + "SELECT".Length;
                string rest = subquery.Substring(from);
                foreach (string column in Arguments(subquery.Substring(select, from - select) + ")", 0, out end))
                {
                    Match named = Regex.Match(column, @"^(.*)\sAS\s+(\[\w+\])\s*$", Options);
                    sql = sql.Replace(alias.Groups[1].Value + "." + named.Groups[2].Value, "(SELECT " + named.Groups[1].Value + " " + rest + ")");
                }
            }
            return sql;
        }

        // SELECT TOP (n) ... becomes SELECT ... LIMIT n, at the end of the query or subquery it heads.
        static string MoveTop(string sql)
        {
            Match top;
            while ((top = Regex.Match(sql, @"\bTOP\s*\((\d+)\)\s*", Options)).Success)
            {
                int end;
                Arguments(sql + ")", top.Index, out end);
                sql = sql.Substring(0, top.Index) + sql.Substring(top.Index + top.Length, end - top.Index - top.Length)
                    + " LIMIT " + top.Groups[1].Value + sql.Substring(Math.Min(end, sql.Length));
            }
            return sql;
        }

        // The index of a keyword outside parentheses and quotes.
        static int TopLevel(string sql, string keyword)
        {
            int depth = 0;
            bool quoted = false;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'')
                    quoted = !quoted;
                else if (!quoted && c == '(')
                    depth++;
                else if (!quoted && c == ')')
                    depth--;
                else if (!quoted && depth == 0 && string.Compare(sql, i, keyword, 0, keyword.Length, StringComparison.OrdinalIgnoreCase) == 0
                    && (i == 0 || !char.IsLetterOrDigit(sql[i - 1])))
                    return i;
            }
            return -1;
        }

        static string DatePart(List<string> args)
        {
            string format;
            switch (args[0].Trim().ToLowerInvariant())
            {
                case "year": format = "%Y"; break;
                case "month": format = "%m"; break;
                case "day": format = "%d"; break;
                case "hour": format = "%H"; break;
                case "minute": format = "%M"; break;
                case "second": format = "%S"; break;
                case "dayofyear": format = "%j"; break;
                default: throw new NotSupportedException("DATEPART " + args[0]);
            }
            return "CAST(strftime('" + format + "', " + args[1] + ") AS INTEGER)";
        }

        // CONVERT(type, value[, style]): text and numeric types become CASTs; a date is read from text
        // in the style's layout by ConvertDateTime.
        static string Convert(List<string> args)
        {
            string type = args[0].Trim().ToUpperInvariant();
            if (type.StartsWith("DATETIME"))
                return args.Count > 2 ? "CONVERT_DATETIME(" + args[1] + ")" : args[1];
            if (type.Contains("CHAR") || type.Contains("TEXT"))
                return "CAST(" + args[1] + " AS TEXT)";
            if (type.Contains("INT") || type == "BIT")
                return "CAST(" + args[1] + " AS INTEGER)";
            return "CAST(" + args[1] + " AS REAL)";
        }

        // Replaces each call of a function, innermost first, with what make builds from its arguments.
        static string ReplaceCalls(string sql, string function, Func<List<string>, string> make)
        {
            MatchCollection calls = Regex.Matches(sql, @"\b" + function + @"\s*\(", Options);
            for (int i = calls.Count - 1; i >= 0; i--)
            {
                int start = calls[i].Index;
                int end;
                List<string> args = Arguments(sql, start + calls[i].Length, out end);
                sql = sql.Substring(0, start) + make(args) + sql.Substring(end + 1);
            }
            return sql;
        }

        // Splits the text after an opening parenthesis at its top-level commas, up to the matching
        // closing parenthesis, whose index is given back in end.
        static List<string> Arguments(string sql, int from, out int end)
        {
            List<string> args = new List<string>();
            int depth = 0, argStart = from;
            bool quoted = false;
            for (end = from; end < sql.Length; end++)
            {
                char c = sql[end];
                if (c == '\'')
                    quoted = !quoted;
                else if (quoted)
                    continue;
                else if (c == '(')
                    depth++;
                else if (c == ')' && depth-- == 0)
                    break;
                else if (c == ',' && depth == 0)
                {
                    args.Add(sql.Substring(argStart, end - argStart));
                    argStart = end + 1;
                }
            }
            args.Add(sql.Substring(argStart, end - argStart));
            return args;
        }
    }
}
