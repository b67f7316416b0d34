// Stand-in (stubs/SqlClient): translates the T-SQL that the code sends into PostgreSQL. String literals and quoted names are
// set aside first (placeholders), so the rewrites below only see code. The T-SQL functions live in tsql-functions.sql.
using System.Data;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Data.SqlClient
{
    internal static class TSql
    {
        internal const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        /// <summary>The batch variable that holds @@ROWCOUNT: the rows the last statement read or changed.</summary>
        internal const string RowCount = "tsql_rowcount";
        /// <summary>The batch variable that holds @@FETCH_STATUS: 0 when the last FETCH gave a row, -1 when it did not.</summary>
        internal const string FetchStatus = "tsql_fetch_status";
        internal const string StatementWords = "INSERT|UPDATE|DELETE|CREATE|DROP|TRUNCATE|EXEC|EXECUTE|IF|WHILE|DECLARE|SET|PRINT|RETURN|ALTER";

        /// <summary>The statements of a command: its T-SQL translated, with the batch's control flow (IF/ELSE, variables) as nodes.</summary>
        internal static List<TSqlNode> Parse(string text, CommandType type, SqlParameterCollection parameters)
        {
            // A procedure command whose text is a statement, not a name, runs that statement.
            if (type == CommandType.StoredProcedure && !Regex.IsMatch(text.Trim(), @"\s"))
            {
                return new List<TSqlNode> { new TSqlNode(TSqlNodeKind.Sql, ProcedureCall(text, parameters)) };
            }
            if (type == CommandType.TableDirect)
            {
                return new List<TSqlNode> { new TSqlNode(TSqlNodeKind.Sql, "SELECT * FROM " + text) };
            }
            if (Regex.IsMatch(text ?? "", @"^\s*(\[?dbo\]?\.)?\[?[A-Za-z_]\w*\]?\s*;?\s*$", Options))
            {
                // A batch that is only a name runs that procedure, as SQL Server does; the batch's parameters are not its inputs.
                return new List<TSqlNode> { new TSqlNode(TSqlNodeKind.Sql, ProcedureCall(text.Trim().TrimEnd(';'), new SqlParameterCollection())) };
            }
            List<string> literals = new List<string>();
            string code = Rewrite(SetAside(text ?? "", literals), literals);
            return TSqlParser.Statements(code, s => Restore(s, literals));
        }

        /// <summary>A procedure call becomes a call of the function of the same name, its inputs passed by name.</summary>
        internal static string ProcedureCall(string name, SqlParameterCollection parameters)
        {
            string function = Regex.Replace(name.Trim(), @"^(\[?dbo\]?\.)", "", Options).Replace("[", "").Replace("]", "");
            IEnumerable<string> arguments = parameters.Cast<SqlParameter>()
                .Where(p => p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput)
                .Select(p => p.BareName.ToLowerInvariant() + " => @" + p.BareName);
            return "SELECT * FROM " + function + "(" + string.Join(", ", arguments) + ")";
        }

        /// <summary>Translates a T-SQL batch that has no control flow into one PostgreSQL batch.</summary>
        internal static string Translate(string text)
        {
            List<TSqlNode> nodes = Parse(text, CommandType.Text, new SqlParameterCollection());
            if (nodes.Any(n => n.Kind != TSqlNodeKind.Sql))
            {
                throw new NotSupportedException("T-SQL control flow needs the command to run it: " + text);
            }
            return string.Join(";\n", nodes.Select(n => n.Text));
        }

        private static string Placeholder(int index) => "\u0001" + index + "\u0002";

        internal static string Restore(string code, List<string> literals)
        {
            string result = code;
            for (int pass = 0; pass < 3 && result.IndexOf('\u0001') >= 0; pass++)
            {
                result = Regex.Replace(result, "\u0001(\\d+)\u0002", m => literals[int.Parse(m.Groups[1].Value)]);
            }
            return result;
        }

        /// <summary>Replaces string literals, [names], "names" and comments by placeholders or nothing.</summary>
        private static string SetAside(string text, List<string> literals)
        {
            StringBuilder code = new StringBuilder();
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (c == '\'')
                {
                    int end = i + 1;
                    while (end < text.Length && !(text[end] == '\'' && (end + 1 >= text.Length || text[end + 1] != '\'')))
                    {
                        end += text[end] == '\'' ? 2 : 1;
                    }
                    string literal = text.Substring(i, Math.Min(end + 1, text.Length) - i);
                    if (literal.IndexOf('\\') >= 0)
                    {
                        literal = "E" + literal.Replace("\\", "\\\\");
                    }
                    // An empty text is text, as the stand-in sends an empty text parameter: stored into an integer column it is 0
                    // (tsql-functions.sql), as in SQL Server.
                    literals.Add(literal == "''" ? "''::text" : literal);
                    code.Append(Placeholder(literals.Count - 1));
                    i = end + 1;
                }
                else if (c == '[' || c == '"')
                {
                    int end = text.IndexOf(c == '[' ? ']' : '"', i + 1);
                    if (end < 0)
                    {
                        end = text.Length - 1;
                    }
                    string name = text.Substring(i + 1, end - i - 1);
                    if (string.Equals(name, "dbo", StringComparison.OrdinalIgnoreCase) && end + 1 < text.Length && text[end + 1] == '.')
                    {
                        i = end + 2;
                        continue;
                    }
                    literals.Add(Regex.IsMatch(name, @"^[A-Za-z_][A-Za-z0-9_]*$") ? "\"" + name.ToLowerInvariant() + "\"" : "\"" + name + "\"");
                    code.Append(Placeholder(literals.Count - 1));
                    i = end + 1;
                }
                else if (c == '-' && i + 1 < text.Length && text[i + 1] == '-')
                {
                    while (i < text.Length && text[i] != '\n')
                    {
                        i++;
                    }
                }
                else if (c == '/' && i + 1 < text.Length && text[i + 1] == '*')
                {
                    int end = text.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? text.Length : end + 2;
                    code.Append(' ');
                }
                else
                {
                    code.Append(c);
                    i++;
                }
            }
            return code.ToString();
        }

        private static string Rewrite(string code, List<string> literals)
        {
            code = Regex.Replace(code, @"\bN(?=\u0001)", "", Options);
            code = Regex.Replace(code, @"\bWITH\s*\(\s*(NOLOCK|ROWLOCK|UPDLOCK|READPAST|HOLDLOCK|TABLOCK|READUNCOMMITTED)(\s*,\s*\w+)*\s*\)", " ", Options);
            code = Regex.Replace(code, @"\(\s*NOLOCK\s*\)", " ", Options);
            code = Regex.Replace(code, @"\bdbo\.", "", Options);
            code = Regex.Replace(code, @"\bALTER\s+INDEX\s+ALL\s+ON\s+([\w.]+)\s+REBUILD\b", "REINDEX TABLE $1", Options);
            code = Regex.Replace(code, @"\bSET\s+NOCOUNT\s+(ON|OFF)\s*;?", " ", Options);
            code = Regex.Replace(code, @"\bSET\s+TRANSACTION\s+ISOLATION\s+LEVEL\s+READ\s+UNCOMMITTED\s*;?", " ", Options);
            code = Regex.Replace(code, @"\bCREATE\s+TABLE\s+#", "CREATE TEMP TABLE tmp_", Options);
            code = Regex.Replace(code, @"(?<!\bINSERT\s+)\bINTO\s+#", "INTO TEMP tmp_", Options);
            code = Regex.Replace(code, @"\bDROP\s+TABLE\s+#", "DROP TABLE IF EXISTS tmp_", Options);
            code = Regex.Replace(code, @"#(\w)", "tmp_$1");
            code = Regex.Replace(code, @"@@IDENTITY|\bSCOPE_IDENTITY\s*\(\s*\)", "lastval()", Options);
            code = Regex.Replace(code, @"@@ROWCOUNT\b", "@" + RowCount, Options);
            code = Regex.Replace(code, @"@@FETCH_STATUS\b", "@" + FetchStatus, Options);
            // A list joined into one text: (select ', ' + x as 'text()' from ... for xml path('')) -> string_agg; its select list
            // holds no subquery, so an earlier (select of the statement is not taken for it.
            code = Regex.Replace(code, @"\(\s*SELECT\s+((?:(?!\(\s*SELECT\b).)+?)\s+AS\s+\u0001\d+\u0002\s+(FROM\s+.+?)\s+FOR\s+XML\s+PATH\s*\(\s*\u0001\d+\u0002\s*\)\s*\)", "(SELECT string_agg(($1)::text, '') $2)", Options | RegexOptions.Singleline);
            code = Regex.Replace(code, @"\bISNULL\s*\(", "tsql_isnull(", Options);
            code = Regex.Replace(code, @"\bFORMAT\s*\(", "tsql_format(", Options);
            code = Regex.Replace(code, @"\b(DATEADD|DATEDIFF|DATEPART|DATENAME)\s*\(\s*([A-Za-z]+)\s*,", m => m.Groups[1].Value + "('" + m.Groups[2].Value.ToLowerInvariant() + "',", Options);
            code = Regex.Replace(code, @"\bINSERT\s+(?!INTO\b)", "INSERT INTO ", Options);
            code = Regex.Replace(code, @"\bDELETE\s+(?!FROM\b)(?=[\w\u0001])(?!\S+\s+FROM\b)", "DELETE FROM ", Options);
            code = Regex.Replace(code, @"\bEXEC(?:UTE)?\s+sp_executesql\s+\u0001(\d+)\u0002(\s*,[^;]*)?", m =>
            {
                string inner = literals[int.Parse(m.Groups[1].Value)];
                inner = inner.Substring(1, inner.Length - 2).Replace("''", "'");
                return SetAside(inner, literals);
            }, Options);
            code = Regex.Replace(code, @"\bEXEC(?:UTE)?\s+(?!\()([A-Za-z_][\w.]*)([^;\n]*)", m => "SELECT * FROM " + m.Groups[1].Value + "(" + ProcedureArguments(m.Groups[2].Value) + ")", Options);
            code = Convert(code);
            code = IsNull(code, literals);
            code = CountAsInteger(code);
            code = Regex.Replace(code, @"\b(small)?datetime2?\b", "timestamp", Options);
            code = Regex.Replace(code, @"\bnvarchar\b", "varchar", Options);
            code = Regex.Replace(code, @"\bnchar\b", "char", Options);
            code = Regex.Replace(code, @"\bntext\b", "text", Options);
            code = Regex.Replace(code, @"\btinyint\b", "smallint", Options);
            code = Regex.Replace(code, @"(\bAS\s+|\(\s*\w+\s+|,\s*\w+\s+)money\b", "$1numeric", Options);
            code = Regex.Replace(code, @"\buniqueidentifier\b", "uuid", Options);
            code = Regex.Replace(code, @"\bvarbinary\s*\(\s*(max|\d+)\s*\)", "bytea", Options);
            code = Regex.Replace(code, @"\b(varchar|char)\s*\(\s*max\s*\)", "$1", Options);
            code = Regex.Replace(code, @"(\bAS\s+|\(\s*\w+\s+|,\s*\w+\s+)bit\b", "$1integer", Options);
            code = Regex.Replace(code, @"\bIDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)", "GENERATED BY DEFAULT AS IDENTITY", Options);
            code = SelectAliases(code);
            code = Top(code);
            code = Separate(code);
            code = Regex.Replace(code, @"\b(table_name|column_name)(\s*=\s*)\u0001(\d+)\u0002", m =>
            {
                literals[int.Parse(m.Groups[3].Value)] = literals[int.Parse(m.Groups[3].Value)].ToLowerInvariant();
                return m.Value;
            }, Options);
            return code;
        }

        /// <summary>
        /// UPDATE a SET ... FROM T a JOIN B b ON c WHERE w becomes UPDATE T a SET ... FROM B b WHERE c AND w (a further inner
        /// join JOIN C c2 ON d becomes CROSS JOIN C c2, d joining the WHERE clause);
        /// DELETE a FROM T a JOIN B b ON c WHERE w becomes DELETE FROM T a USING B b WHERE c AND w.
        /// </summary>
        internal static string JoinedUpdate(string statement)
        {
            Match head = Regex.Match(statement, @"^(\s*)(UPDATE|DELETE)\s+(?<target>[\w\u0001\u0002]+)\s+(?=SET\b|FROM\b)", Options);
            if (!head.Success)
            {
                return statement;
            }
            bool update = head.Groups[2].Value.Equals("UPDATE", StringComparison.OrdinalIgnoreCase);
            string target = head.Groups["target"].Value;
            int setAt = update ? head.Index + head.Length : -1;
            int fromAt = update ? Boundary(statement, setAt + 3, "FROM") : head.Index + head.Length;
            if (fromAt >= statement.Length || !Regex.IsMatch(statement.Substring(fromAt), @"^FROM\b", Options))
            {
                return statement;
            }
            int whereAt = Boundary(statement, fromAt + 4, "WHERE");
            string from = statement.Substring(fromAt + 4, whereAt - fromAt - 4);
            string where = whereAt < statement.Length ? statement.Substring(whereAt + 5) : "";
            List<string> pieces = Regex.Split(" " + from, @"(?<!\b(?:INNER|OUTER|LEFT))\s+(?=(?:INNER\s+|LEFT\s+(?:OUTER\s+)?)?JOIN\b)", Options).Where(s => s.Trim().Length > 0).ToList();
            string targetTable = null, joinCondition = null;
            List<string> rest = new List<string>();
            for (int i = 0; i < pieces.Count; i++)
            {
                Match piece = Regex.Match(pieces[i], @"^\s*(?:(?:INNER\s+|LEFT\s+(?:OUTER\s+)?)?JOIN\s+)?(?<table>\S+?)(?:\s+(?:AS\s+)?(?<alias>(?!ON\b)[\w\u0001\u0002]+))?(?:\s+ON\s+(?<on>.*))?\s*$", Options | RegexOptions.Singleline);
                string alias = piece.Groups["alias"].Success ? piece.Groups["alias"].Value : piece.Groups["table"].Value;
                if (targetTable == null && piece.Success && (string.Equals(alias, target, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(piece.Groups["table"].Value, target, StringComparison.OrdinalIgnoreCase)))
                {
                    targetTable = piece.Groups["table"].Value + (piece.Groups["alias"].Success ? " " + alias : "");
                    joinCondition = piece.Groups["on"].Success ? piece.Groups["on"].Value : null;
                    continue;
                }
                rest.Add(pieces[i]);
            }
            if (targetTable == null)
            {
                if (!update)
                {
                    return statement;
                }
                // UPDATE T SET T.c = ... FROM (other) u: T.c names T's own column, which PostgreSQL writes unqualified.
                string assignments = Regex.Replace(statement.Substring(setAt + 3, fromAt - setAt - 3), @"(^|,)(\s*)" + Regex.Escape(target) + @"\.", "$1$2", Options);
                return statement.Substring(0, setAt + 3) + assignments + statement.Substring(fromAt);
            }
            if (rest.Count > 0 && joinCondition == null)
            {
                // The first of the other tables was joined to the target: its ON condition moves to the WHERE clause.
                Match first = Regex.Match(rest[0], @"^\s*(?:(?:INNER\s+|LEFT\s+(?:OUTER\s+)?)?JOIN\s+)(?<ref>.*?)\s+ON\s+(?<on>.*)$", Options | RegexOptions.Singleline);
                if (first.Success)
                {
                    rest[0] = " " + first.Groups["ref"].Value;
                    joinCondition = first.Groups["on"].Value;
                }
            }
            else if (rest.Count > 0)
            {
                rest[0] = Regex.Replace(rest[0], @"^\s*(?:(?:INNER\s+|LEFT\s+(?:OUTER\s+)?)?JOIN\s+)", " ", Options);
            }
            List<string> conditions = new List<string>();
            if (joinCondition != null)
            {
                conditions.Add("(" + joinCondition.Trim() + ")");
            }
            if (where.Trim().Length > 0)
            {
                conditions.Add("(" + where.Trim() + ")");
            }
            for (int i = 1; i < rest.Count; i++)
            {
                // A later inner join's ON may name the target, which PostgreSQL's FROM list cannot see: it becomes a cross join, its ON in WHERE.
                Match inner = Regex.Match(rest[i], @"^\s*(?:INNER\s+)?JOIN\s+(?<ref>.*?)\s+ON\s+(?<on>.*)$", Options | RegexOptions.Singleline);
                if (inner.Success)
                {
                    rest[i] = " CROSS JOIN " + inner.Groups["ref"].Value;
                    conditions.Add("(" + inner.Groups["on"].Value.Trim() + ")");
                }
            }
            string others = string.Join(" ", rest).Trim();
            string whereText = conditions.Count > 0 ? " WHERE " + string.Join(" AND ", conditions) : "";
            if (update)
            {
                string set = statement.Substring(setAt + 3, fromAt - setAt - 3);
                set = Regex.Replace(set, @"(^|,)(\s*)" + Regex.Escape(target) + @"\.", "$1$2", Options);
                return head.Groups[1].Value + "UPDATE " + targetTable + " SET " + set.Trim() + (others.Length > 0 ? " FROM " + others : "") + whereText;
            }
            return head.Groups[1].Value + "DELETE FROM " + targetTable + (others.Length > 0 ? " USING " + others : "") + whereText;
        }

        private static string ProcedureArguments(string arguments)
        {
            List<string> result = new List<string>();
            foreach (string argument in SplitTop(arguments.Trim(), ','))
            {
                Match named = Regex.Match(argument, @"^\s*@(\w+)\s*=\s*(.+?)\s*(OUT|OUTPUT)?\s*$", Options);
                if (named.Success)
                {
                    result.Add(named.Groups[1].Value.ToLowerInvariant() + " => " + named.Groups[2].Value);
                }
                else if (argument.Trim().Length > 0)
                {
                    result.Add(Regex.Replace(argument.Trim(), @"\s+(OUT|OUTPUT)$", "", Options));
                }
            }
            return string.Join(", ", result);
        }

        /// <summary>Splits at the separator where it stands outside parentheses.</summary>
        internal static List<string> SplitTop(string text, char separator)
        {
            List<string> parts = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '(')
                {
                    depth++;
                }
                else if (text[i] == ')')
                {
                    depth--;
                }
                else if (text[i] == separator && depth == 0)
                {
                    parts.Add(text.Substring(start, i - start));
                    start = i + 1;
                }
            }
            parts.Add(text.Substring(start));
            return parts;
        }

        /// <summary>Index of the parenthesis closing the one opened just before <paramref name="start"/>, or the text's end.</summary>
        internal static int ScopeEnd(string code, int start, bool stopAtSemicolon)
        {
            int depth = 0;
            for (int i = start; i < code.Length; i++)
            {
                if (code[i] == '(')
                {
                    depth++;
                }
                else if (code[i] == ')')
                {
                    if (depth == 0)
                    {
                        return i;
                    }
                    depth--;
                }
                else if (code[i] == ';' && depth == 0 && stopAtSemicolon)
                {
                    return i;
                }
            }
            return code.Length;
        }

        /// <summary>
        /// Where the clause starting at <paramref name="start"/> ends: a closing parenthesis, a semicolon, ELSE/END (outside CASE),
        /// another SELECT, a new statement on a new line, or one of <paramref name="stopWords"/>, each outside parentheses.
        /// </summary>
        internal static int Boundary(string code, int start, string stopWords)
        {
            Regex word = new Regex(@"\G(CASE|END|ELSE|SELECT|" + stopWords + @")\b", Options);
            Regex statement = new Regex(@"\G\n\s*(" + StatementWords + @")\b", Options);
            int depth = 0, cases = 0;
            for (int i = start; i < code.Length; i++)
            {
                char c = code[i];
                if (c == '(')
                {
                    depth++;
                }
                else if (c == ')')
                {
                    if (--depth < 0)
                    {
                        return i;
                    }
                }
                else if (depth == 0 && c == ';')
                {
                    return i;
                }
                else if (depth == 0 && c == '\n' && statement.IsMatch(code, i))
                {
                    return i;
                }
                else if (depth == 0 && char.IsLetter(c) && (i == 0 || !char.IsLetterOrDigit(code[i - 1]) && code[i - 1] != '_'))
                {
                    Match match = word.Match(code, i);
                    if (!match.Success)
                    {
                        continue;
                    }
                    string found = match.Groups[1].Value.ToUpperInvariant();
                    if (found == "CASE")
                    {
                        cases++;
                    }
                    else if (found == "END" && cases > 0)
                    {
                        cases--;
                    }
                    else if (found != "ELSE" || cases == 0)
                    {
                        return i;
                    }
                }
            }
            return code.Length;
        }

        /// <summary>CONVERT(type, expr[, style]) becomes CAST, or tsql_style for a text with a date style (cut to the text's length).</summary>
        private static string Convert(string code)
        {
            Match match;
            while ((match = Regex.Match(code, @"\bCONVERT\s*\(", Options)).Success)
            {
                int open = match.Index + match.Length;
                int close = ScopeEnd(code, open, false);
                List<string> arguments = SplitTop(code.Substring(open, close - open), ',');
                string type = arguments[0].Trim();
                string expression = arguments.Count > 1 ? arguments[1].Trim() : "NULL";
                string replacement = "CAST(" + expression + " AS " + type + ")";
                if (arguments.Count > 2 && Regex.IsMatch(type, @"^n?(var)?char", Options))
                {
                    // A styled text is cut to the declared length, as T-SQL does (varchar(5) of style 14 is hh:mi).
                    string styled = "tsql_style(" + expression + ", " + arguments[2].Trim() + ")";
                    replacement = Regex.IsMatch(type, @"\(\s*\d+\s*\)") ? "CAST(" + styled + " AS " + type + ")" : styled;
                }
                code = code.Substring(0, match.Index) + replacement + code.Substring(Math.Min(close + 1, code.Length));
            }
            return code;
        }

        /// <summary>
        /// ISNULL(a, b) becomes coalesce; ISNULL gives a's type, so b is cast to it where a is a CAST (a CONVERT), whose type is known.
        /// An empty text for a column is that column's type's value of an empty text (tsql_empty: a datetime's 1900-01-01).
        /// </summary>
        private static string IsNull(string code, List<string> literals)
        {
            Match match;
            while ((match = Regex.Match(code, @"\btsql_isnull\(", Options)).Success)
            {
                int open = match.Index + match.Length;
                int close = ScopeEnd(code, open, false);
                List<string> arguments = SplitTop(code.Substring(open, close - open), ',');
                Match cast = Regex.Match(arguments[0].Trim(), @"^CAST\((?<value>.*)\s+AS\s+(?<type>[\w\s]+(\(\s*\d+\s*(,\s*\d+\s*)?\))?)\)$", Options | RegexOptions.Singleline);
                if (arguments.Count == 2 && cast.Success && TSql.ScopeEnd(arguments[0].Trim(), 5, false) == arguments[0].Trim().Length - 1)
                {
                    arguments[1] = " CAST(" + arguments[1].Trim() + " AS " + cast.Groups["type"].Value.Trim() + ")";
                }
                else if (arguments.Count == 2 && Regex.IsMatch(arguments[0].Trim(), @"^[A-Za-z_][\w.]*$") && Restore(arguments[1].Trim(), literals) == "''::text")
                {
                    arguments[1] = " tsql_empty(" + arguments[0].Trim() + ")";
                }
                code = code.Substring(0, match.Index) + "coalesce(" + string.Join(",", arguments) + code.Substring(close);
            }
            return code;
        }

        /// <summary>COUNT(...) gives an int in T-SQL (bigint in PostgreSQL): the code casts it to int.</summary>
        private static string CountAsInteger(string code)
        {
            StringBuilder result = new StringBuilder();
            int position = 0;
            foreach (Match count in Regex.Matches(code, @"(?<!::\s*)\bCOUNT\s*\(", Options))
            {
                if (count.Index < position)
                {
                    continue;
                }
                int close = ScopeEnd(code, count.Index + count.Length, false);
                result.Append(code, position, count.Index - position).Append("CAST(").Append(code, count.Index, Math.Min(close + 1, code.Length) - count.Index).Append(" AS integer)");
                position = Math.Min(close + 1, code.Length);
            }
            return result.Append(code, position, code.Length - position).ToString();
        }

        /// <summary>SELECT name = expr becomes SELECT expr AS name.</summary>
        private static string SelectAliases(string code)
        {
            StringBuilder result = new StringBuilder();
            int position = 0;
            foreach (Match select in Regex.Matches(code, @"\bSELECT\s+(DISTINCT\s+)?(TOP(\s*\(\s*[^)]*\)|\s+\d+)(\s+PERCENT)?\s+)?", Options))
            {
                if (select.Index < position)
                {
                    continue;
                }
                int listStart = select.Index + select.Length;
                int listEnd = Boundary(code, listStart, "FROM|WHERE|UNION|ORDER|GROUP|INTO|HAVING");
                List<string> items = SplitTop(code.Substring(listStart, listEnd - listStart), ',');
                bool changed = false;
                for (int i = 0; i < items.Count; i++)
                {
                    Match alias = Regex.Match(items[i], @"^(\s*)([A-Za-z_]\w*|\u0001\d+\u0002)\s*=(?!=)\s*(.*?)(\s*)$", RegexOptions.Singleline);
                    if (alias.Success && !items[i].TrimStart().StartsWith("@"))
                    {
                        items[i] = alias.Groups[1].Value + alias.Groups[3].Value + " AS " + alias.Groups[2].Value + alias.Groups[4].Value;
                        changed = true;
                    }
                }
                if (changed)
                {
                    result.Append(code, position, listStart - position).Append(string.Join(",", items));
                    position = listEnd;
                }
            }
            result.Append(code, position, code.Length - position);
            return result.ToString();
        }

        /// <summary>SELECT TOP n ... becomes SELECT ... LIMIT n at the end of that select's scope.</summary>
        private static string Top(string code)
        {
            while (true)
            {
                MatchCollection matches = Regex.Matches(code, @"\bTOP(\s*\(\s*(?<n>[^)]*?)\s*\)|\s+(?<n>\d+))(?<percent>\s+PERCENT)?(\s+WITH\s+TIES)?", Options);
                if (matches.Count == 0)
                {
                    return code;
                }
                Match top = matches[matches.Count - 1];
                int end = Boundary(code, top.Index + top.Length, "UNION");
                string limit = top.Groups["percent"].Success ? "" : " LIMIT " + top.Groups["n"].Value;
                string before = code.Substring(0, top.Index);
                string middle = code.Substring(top.Index + top.Length, end - top.Index - top.Length).TrimEnd();
                code = before + middle + limit + " " + code.Substring(end);
            }
        }

        /// <summary>The text after the last semicolon that stands outside parentheses.</summary>
        private static string LastStatement(string code) => SplitTop(code, ';').Last();

        /// <summary>The text with its parenthesised parts taken out.</summary>
        private static string Flat(string code)
        {
            string previous;
            do
            {
                previous = code;
                code = Regex.Replace(code, @"\([^()]*\)", " ");
            }
            while (code != previous);
            return code;
        }

        /// <summary>Puts the semicolons that T-SQL lets a batch leave out between statements.</summary>
        private static string Separate(string code)
        {
            StringBuilder result = new StringBuilder();
            int depth = 0;
            string[] lines = code.Split('\n');
            for (int l = 0; l < lines.Length; l++)
            {
                string line = lines[l];
                if (depth == 0 && result.Length > 0 && Regex.IsMatch(line, @"^\s*(" + StatementWords + @"|SELECT|ELSE|BEGIN|END|COMMIT|FETCH|DEALLOCATE|(OPEN|CLOSE)(?=\s+\w+\s*$))\b", Options))
                {
                    string sofar = result.ToString().TrimEnd();
                    bool selectInsideInsert = Regex.IsMatch(line, @"^\s*SELECT\b", Options)
                        && (Regex.IsMatch(sofar, @"\bINSERT\s+INTO\b[^;]*$", Options) && !Regex.IsMatch(sofar, @"\bINSERT\s+INTO\b[^;]*\b(VALUES|SELECT)\b[^;]*$", Options)
                            || Regex.IsMatch(sofar, @"\b(UNION(\s+ALL)?|EXISTS|IN|THEN|ELSE|BEGIN|AS|FOR)$", Options));
                    bool keyword = Regex.IsMatch(line, @"^\s*(ELSE|BEGIN(?!\s+TRAN)|END)\b", Options) || Regex.IsMatch(sofar, @"\b(ELSE|BEGIN|THEN)$", Options)
                        || Regex.IsMatch(Flat(LastStatement(sofar)), @"^\s*(ELSE\s+)?IF\b", Options) && !Regex.IsMatch(Flat(LastStatement(sofar)), @"\b(SELECT|INSERT|UPDATE|DELETE|SET)\b", Options)
                        || Regex.IsMatch(line, @"^\s*SET\b", Options) && Regex.IsMatch(sofar, @"\bUPDATE\s+[^;]*$", Options) && !Regex.IsMatch(sofar, @"\bUPDATE\b[^;]*\bSET\b[^;]*$", Options)
                        || Regex.IsMatch(line, @"^\s*UPDATE\b", Options) && Regex.IsMatch(sofar, @"\bFOR$", Options);
                    if (!selectInsideInsert && !keyword && !sofar.EndsWith(";") && !sofar.EndsWith("(") && !sofar.EndsWith(","))
                    {
                        result.Length = sofar.Length;
                        result.Append(";\n");
                    }
                }
                foreach (char c in line)
                {
                    depth += c == '(' ? 1 : c == ')' ? -1 : 0;
                }
                result.Append(line);
                if (l < lines.Length - 1)
                {
                    result.Append('\n');
                }
            }
            return result.ToString();
        }
    }
}
