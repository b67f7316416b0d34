/*
 * Splits a script into batches at lines reading GO and exposes them as an enumerable list of
 * Script objects. Parse is the only way to build one, because the constructor is private.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace LORLANIX.WinRecs
{
    public class Scripts : IEnumerable<Script>
    {
        public static Scripts Parse(string fileScript)
        {
            var result = new Scripts(fileScript);

            void AddScript(StringBuilder script)
            {
                var text = script.ToString();
                if (!string.IsNullOrWhiteSpace(text))
                {
                    result.Add(text);
                }
            }
            // Splitting on both characters turns each CRLF into an extra empty item, so line
            // endings add blank lines to batches; "a\r\nGO\r\nb" gives items "a", "", "GO", "",
            // "b".
            var items = fileScript.Split('\n', '\r');
            StringBuilder builder = new StringBuilder();
            foreach (var item in items)
            {
                // The match ignores case and surrounding whitespace, so " go " separates batches
                // but "GO;" is kept as text.
                if (string.Compare("GO", item.Trim(), true) == 0)
                {
                    AddScript(builder);
                    builder = new StringBuilder();
                    continue;
                }
                builder.AppendLine(item);
            }
            AddScript(builder);
            return result;
        }

        private readonly string scriptText;
        private readonly List<Script> list;

        private Scripts(string scriptText)
        {
            this.scriptText = scriptText;
            this.list = new List<Script>();
        }

        public int Count { get { return list.Count; } }

        public void Add(string scriptText)
        {
            list.Add(new Script(scriptText));
        }
        public IEnumerator<Script> GetEnumerator()
        {
            return list.GetEnumerator();
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
