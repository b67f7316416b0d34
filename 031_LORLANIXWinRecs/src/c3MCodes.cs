using System.Collections;
using System.Collections.Generic;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// c3MCode: one code read from a code finder file (a diagnosis, an intervention or the others
    /// record), its tag values by eTag3M. Declared nowhere: written from cParseCodeFinder and the
    /// cImportCodeFinder* classes. A tag never set reads as "" (the parser's own empty value).
    /// </summary>
    public class c3MCode
    {
        private readonly Dictionary<eTag3M, string> values = new Dictionary<eTag3M, string>();

        public c3MCode(e3MCodeType codeType)
        {
            CodeType = codeType;
        }

        public e3MCodeType CodeType { get; private set; }

        public string this[eTag3M tag]
        {
            get { return values.ContainsKey(tag) ? values[tag] : ""; }
            set { values[tag] = value; }
        }
    }

    /// <summary>
    /// c3MCodes: the codes of one code finder file, in the order they were read.
    /// </summary>
    public class c3MCodes : IEnumerable<c3MCode>
    {
        private readonly List<c3MCode> codes = new List<c3MCode>();

        public int CountIntervention
        {
            get { return codes.FindAll(z => z.CodeType == e3MCodeType.Intervention).Count; }
        }

        public void Include(c3MCode code)
        {
            codes.Add(code);
        }

        public IEnumerator<c3MCode> GetEnumerator()
        {
            return codes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
