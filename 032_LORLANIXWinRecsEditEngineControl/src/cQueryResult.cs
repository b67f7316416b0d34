namespace LORLANIX.WinRecs.EditEngineControls
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
    /// Read-Only Query Selection result.
    /// </summary>
    public class cQueryResult : IQueryResult
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="selectValue">Selected value.</param>
        /// <param name="linkTag">Link tag.</param>
        /// <param name="linkMultipleIndex">Link multiple index.</param>
        public cQueryResult(string selectValue, string linkTag, string linkMultipleIndex)
        {
            // Carries the chosen value back together with the link tag and multiple index. All
            // three are kept as the strings given, and nothing here reads them.
            this.SelectValue = selectValue;
            LinkTag = linkTag;
            LinkMultipleIndex = linkMultipleIndex;
        }

        /// <summary>
        /// Select column result from Read-Only Query Search.
        /// </summary>
        public string SelectValue { get; set; }

        public string LinkTag { get; set; }

        public string LinkMultipleIndex { get; set; }
    }
}
