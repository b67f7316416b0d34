/*
 * Holds one field's key and a System value taken from an occurrence, to be written back later.
 */
namespace LORLANIX.WinRecs
{
    /// <summary>
    /// cOccurrenceSwapBuffer
    /// </summary>
    internal class cOccurrenceSwapBuffer
    {
        /// <summary>
        /// cOccurrenceSwapBuffer
        /// </summary>
        /// <param name="fieldKey"></param>
        /// <param name="value"></param>
        internal cOccurrenceSwapBuffer(string fieldKey, string value)
        {
            this.FieldKey = fieldKey;
            this.FieldValue = value;
        }

        #region Properties
        public string FieldKey { get; private set; }
        /// <summary>
        /// Settable so swap-change rules can rewrite the value before write-back, while the key
        /// stays fixed after construction.
        /// </summary>
        public string FieldValue { get; set; }
        #endregion
    }
}
