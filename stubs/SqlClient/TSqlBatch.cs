// Stand-in (stubs/SqlClient): the control flow of a T-SQL batch (IF/ELSE, WHILE, BEGIN/END, DECLARE/SET/SELECT @variable = ...,
// RETURN, EXEC (@variable), cursors), which PostgreSQL has only inside functions. The command runs these nodes one by one (SqlCommand.Interpret).
using System.Text.RegularExpressions;

namespace Microsoft.Data.SqlClient
{
    internal enum TSqlNodeKind
    {
        Sql,
        If,
        While,
        Declare,
        Set,
        SelectAssign,
        Return,
        Exec,
        Fetch,
    }

    internal sealed class TSqlNode
    {
        internal TSqlNode(TSqlNodeKind kind, string text)
        {
            Kind = kind;
            Text = text;
        }

        internal TSqlNodeKind Kind { get; }

        /// <summary>The statement (Sql), the condition (If, While), the value expression (Declare, Set) or the query (SelectAssign, Fetch).</summary>
        internal string Text { get; }

        /// <summary>The variables set: Declare and Set one, SelectAssign and Fetch one per column of its query; Exec the one holding its batch.</summary>
        internal List<string> Variables { get; } = new List<string>();

        /// <summary>The declared type (Declare), which a variable that holds no value is sent as.</summary>
        internal string Type { get; set; }

        internal List<TSqlNode> Then { get; } = new List<TSqlNode>();

        internal List<TSqlNode> Else { get; } = new List<TSqlNode>();
    }

    internal static class TSqlParser
    {
        private const RegexOptions Options = TSql.Options;
        private const string Starts = "BEGIN|SELECT|INSERT|UPDATE|DELETE|EXEC|EXECUTE|SET|RETURN|PRINT|DECLARE|CREATE|DROP|IF|WHILE|TRUNCATE|WITH|ALTER";

        /// <summary>Parses translated code (literals still set aside) into nodes whose texts are restored by <paramref name="restore"/>.</summary>
        internal static List<TSqlNode> Statements(string code, Func<string, string> restore)
        {
            int position = 0;
            List<TSqlNode> nodes = Block(code, ref position, false, restore);
            return nodes;
        }

        private static List<TSqlNode> Block(string code, ref int position, bool untilEnd, Func<string, string> restore)
        {
            List<TSqlNode> nodes = new List<TSqlNode>();
            while (true)
            {
                SkipSeparators(code, ref position);
                if (position >= code.Length)
                {
                    return nodes;
                }
                if (untilEnd && Word(code, position, "END"))
                {
                    position += 3;
                    return nodes;
                }
                TSqlNode node = Statement(code, ref position, restore);
                if (node != null)
                {
                    nodes.Add(node);
                }
            }
        }

        private static void SkipSeparators(string code, ref int position)
        {
            while (position < code.Length && (char.IsWhiteSpace(code[position]) || code[position] == ';'))
            {
                position++;
            }
        }

        private static bool Word(string code, int position, string word) =>
            string.Compare(code, position, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) == 0
            && (position + word.Length >= code.Length || !char.IsLetterOrDigit(code[position + word.Length]) && code[position + word.Length] != '_');

        /// <summary>One statement, or an IF with its branches, a WHILE with its body, or a BEGIN ... END block (flattened into the parent).</summary>
        private static TSqlNode Statement(string code, ref int position, Func<string, string> restore)
        {
            bool loop = Word(code, position, "WHILE");
            if (loop || Word(code, position, "IF"))
            {
                int conditionStart = position + (loop ? 5 : 2);
                int bodyStart = FirstStatementStart(code, conditionStart);
                TSqlNode node = new TSqlNode(loop ? TSqlNodeKind.While : TSqlNodeKind.If, restore(code.Substring(conditionStart, bodyStart - conditionStart).Trim()));
                position = bodyStart;
                node.Then.AddRange(Branch(code, ref position, restore));
                if (loop)
                {
                    return node;
                }
                int afterThen = position;
                SkipSeparators(code, ref position);
                if (Word(code, position, "ELSE"))
                {
                    position += 4;
                    SkipSeparators(code, ref position);
                    node.Else.AddRange(Branch(code, ref position, restore));
                }
                else
                {
                    position = afterThen;
                }
                return node;
            }
            if (Word(code, position, "BEGIN"))
            {
                position += 5;
                if (Regex.IsMatch(code.Substring(position), @"^\s*(TRAN|TRANSACTION)\b", Options))
                {
                    position = StatementEnd(code, position);
                    return null;
                }
                List<TSqlNode> block = Block(code, ref position, true, restore);
                TSqlNode group = new TSqlNode(TSqlNodeKind.If, "1 = 1");
                group.Then.AddRange(block);
                return group;
            }
            int end = StatementEnd(code, position);
            string text = code.Substring(position, end - position).Trim();
            position = end;
            return Simple(text, restore);
        }

        private static List<TSqlNode> Branch(string code, ref int position, Func<string, string> restore)
        {
            TSqlNode node = Statement(code, ref position, restore);
            if (node == null)
            {
                return new List<TSqlNode>();
            }
            if (node.Kind == TSqlNodeKind.If && node.Text == "1 = 1")
            {
                return node.Then;
            }
            return new List<TSqlNode> { node };
        }

        private static TSqlNode Simple(string text, Func<string, string> restore)
        {
            // A cursor is PostgreSQL's own, held past the statement's commit. It reads its rows when declared (T-SQL at OPEN, which the
            // code's batches send next), so OPEN is left out; PostgreSQL's CLOSE frees it, so DEALLOCATE is left out too.
            Match cursor = Regex.Match(text, @"^DECLARE\s+(\w+)\s+CURSOR\b.*?\bFOR\s+(?<query>.+)$", Options | RegexOptions.Singleline);
            if (cursor.Success)
            {
                return new TSqlNode(TSqlNodeKind.Sql, restore("DECLARE " + cursor.Groups[1].Value + " CURSOR WITH HOLD FOR " + cursor.Groups["query"].Value));
            }
            Match fetch = Regex.Match(text, @"^FETCH\s+(NEXT\s+)?FROM\s+(\w+)\s+INTO\s+(?<into>@\w+(\s*,\s*@\w+)*)$", Options);
            if (fetch.Success)
            {
                TSqlNode node = new TSqlNode(TSqlNodeKind.Fetch, "FETCH NEXT FROM " + fetch.Groups[2].Value);
                node.Variables.AddRange(fetch.Groups["into"].Value.Split(',').Select(v => v.Trim().TrimStart('@')));
                return node;
            }
            Match declare = Regex.Match(text, @"^DECLARE\s+@(\w+)\s+(AS\s+)?(?<type>[\w\s(),]+?)(\s*=\s*(?<value>.+))?$", Options | RegexOptions.Singleline);
            if (declare.Success && !Regex.IsMatch(text, @"^DECLARE\s+@\w+\s+TABLE\b", Options))
            {
                TSqlNode node = new TSqlNode(TSqlNodeKind.Declare, declare.Groups["value"].Success ? restore(declare.Groups["value"].Value) : null);
                node.Type = declare.Groups["type"].Value.Trim();
                node.Variables.Add(declare.Groups[1].Value);
                return node;
            }
            Match set = Regex.Match(text, @"^SET\s+@(\w+)\s*=\s*(?<value>.+)$", Options | RegexOptions.Singleline);
            if (set.Success)
            {
                TSqlNode node = new TSqlNode(TSqlNodeKind.Set, restore(set.Groups["value"].Value));
                node.Variables.Add(set.Groups[1].Value);
                return node;
            }
            Match exec = Regex.Match(text, @"^EXEC(?:UTE)?\s*\(\s*@(\w+)\s*\)$", Options);
            if (exec.Success)
            {
                TSqlNode node = new TSqlNode(TSqlNodeKind.Exec, "");
                node.Variables.Add(exec.Groups[1].Value);
                return node;
            }
            if (Regex.IsMatch(text, @"^RETURN\b", Options))
            {
                return new TSqlNode(TSqlNodeKind.Return, "");
            }
            if (Regex.IsMatch(text, @"^PRINT\b", Options) || Regex.IsMatch(text, @"^COMMIT\s+(TRAN|TRANSACTION)\b", Options) || Regex.IsMatch(text, @"^(OPEN|DEALLOCATE)\s+\w+$", Options))
            {
                return null;
            }
            Match select = Regex.Match(text, @"^SELECT\s+(?=@\w+\s*=)", Options);
            if (select.Success)
            {
                int listEnd = TSql.Boundary(text, select.Length, "FROM|WHERE|UNION|ORDER|GROUP|INTO|HAVING");
                List<string> items = TSql.SplitTop(text.Substring(select.Length, listEnd - select.Length), ',');
                List<string> variables = new List<string>();
                List<string> expressions = new List<string>();
                foreach (string item in items)
                {
                    Match assign = Regex.Match(item, @"^\s*@(\w+)\s*=\s*(.+?)\s*$", RegexOptions.Singleline);
                    variables.Add(assign.Groups[1].Value);
                    expressions.Add(assign.Groups[2].Value);
                }
                TSqlNode query = new TSqlNode(TSqlNodeKind.SelectAssign, restore("SELECT " + string.Join(", ", expressions) + " " + text.Substring(listEnd)));
                query.Variables.AddRange(variables);
                return query;
            }
            return new TSqlNode(TSqlNodeKind.Sql, restore(TSql.JoinedUpdate(text)));
        }

        /// <summary>Where the IF condition ends: the first statement keyword outside parentheses.</summary>
        private static int FirstStatementStart(string code, int from)
        {
            int depth = 0;
            for (int i = from; i < code.Length; i++)
            {
                char c = code[i];
                if (c == '(')
                {
                    depth++;
                }
                else if (c == ')')
                {
                    depth--;
                }
                else if (depth == 0 && char.IsLetter(c) && (i == 0 || !char.IsLetterOrDigit(code[i - 1]) && code[i - 1] != '_' && code[i - 1] != '@')
                    && Regex.IsMatch(code.Substring(i), @"^(" + Starts + @")\b", Options) && !Regex.IsMatch(code.Substring(i), @"^EXISTS\b", Options))
                {
                    return i;
                }
            }
            throw new NotSupportedException("T-SQL IF or WHILE without a statement");
        }

        /// <summary>End of a plain statement: a semicolon, ELSE or END (outside CASE), each outside parentheses.</summary>
        private static int StatementEnd(string code, int start)
        {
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
                    depth--;
                }
                else if (depth == 0 && c == ';')
                {
                    return i;
                }
                else if (depth == 0 && char.IsLetter(c) && (i == 0 || !char.IsLetterOrDigit(code[i - 1]) && code[i - 1] != '_'))
                {
                    if (Word(code, i, "CASE"))
                    {
                        cases++;
                    }
                    else if (Word(code, i, "END"))
                    {
                        if (cases == 0)
                        {
                            return i;
                        }
                        cases--;
                    }
                    else if (cases == 0 && Word(code, i, "ELSE"))
                    {
                        return i;
                    }
                }
            }
            return code.Length;
        }
    }
}
