using System.Collections;
using System.Collections.Generic;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// cFolioCode: one code read from a folio file (a diagnosis or an intervention), its tag values
    /// by eTagFolio. Declared nowhere: written from cParseFolio and the cImportFolio* classes. A tag
    /// never set reads as "".
    /// </summary>
    public class cFolioCode
    {
        private readonly Dictionary<eTagFolio, string> values = new Dictionary<eTagFolio, string>();

        public cFolioCode(eFolioCodeType codeType)
        {
            CodeType = codeType;
        }

        public eFolioCodeType CodeType { get; private set; }

        public string this[eTagFolio tag]
        {
            get { return values.ContainsKey(tag) ? values[tag] : ""; }
            set { values[tag] = value; }
        }
    }

    /// <summary>
    /// cFolioCodes: the codes of one folio file, in the order they were read.
    /// </summary>
    public class cFolioCodes : IEnumerable<cFolioCode>
    {
        private readonly List<cFolioCode> codes = new List<cFolioCode>();

        public int CountIntervention
        {
            get { return codes.FindAll(z => z.CodeType == eFolioCodeType.Intervention).Count; }
        }

        /// <summary>Adds the code; answers the code added (cParseFolio discards it).</summary>
        public cFolioCode Include(cFolioCode code)
        {
            codes.Add(code);
            return code;
        }

        public IEnumerator<cFolioCode> GetEnumerator()
        {
            return codes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
