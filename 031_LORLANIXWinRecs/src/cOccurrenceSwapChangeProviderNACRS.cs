/*
 * Adjusts the buffered NACRS provider-type value FK30603 when occurrences are swapped. The value
 * for occurrence 1 is forced to "3491", and "3491" is cleared to "0" for any later occurrence.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// cOccurrenceSwapChangeProviderNACRS
    /// </summary>
    internal class cOccurrenceSwapChangeProviderNACRS : IOccurrenceSwapChange
    {
        /// <summary>
        /// cOccurrenceSwapChangeProviderNACRS
        /// </summary>
        internal cOccurrenceSwapChangeProviderNACRS() { }

        #region IOccurrenceSwapChange
        public void Execute(cOccurrenceSwapBuffers occurrenceSwapBuffers, int occurrenceNumber)
        {
            foreach (cOccurrenceSwapBuffer occurrenceSwapBuffer in occurrenceSwapBuffers)
            {
                // Every buffer with this key is processed, and all other buffers pass through
                // unchanged.
                if(occurrenceSwapBuffer.FieldKey == (string)"FK30603")
                {
                    this.ProcessProviderType(occurrenceSwapBuffer, occurrenceNumber);
                }
        }   }
        #endregion IOccurrenceSwapChange

        #region ProcessProviderType
        private void ProcessProviderType(cOccurrenceSwapBuffer occurrenceSwapBuffer, int occurrenceNumber)
        {
            // For occurrence 1 the value becomes "3491" whatever it held before.
            if (occurrenceNumber == 1)//MAIN
            {
                occurrenceSwapBuffer.FieldValue = "3491";
                return;
            }
            
            // For a later occurrence only a value of "3491" changes, to "0". With occurrenceNumber
            // 2, "3491" becomes "0" while "6" stays "6". Zero or negative numbers change nothing.
            if (occurrenceNumber > 1 && occurrenceSwapBuffer.FieldValue == "3491")//MAIN
            {
                occurrenceSwapBuffer.FieldValue = "0";
            }
        }
        #endregion ProcessProviderType
    }
}
