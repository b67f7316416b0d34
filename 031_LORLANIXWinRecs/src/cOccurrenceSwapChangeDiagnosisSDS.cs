/*
 * Adjusts the buffered SDS diagnosis-type value FK21105 when occurrences are swapped. The value
 * for occurrence 1 is forced to "15331", and "15331" is cleared to "0" for any later occurrence.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// cOccurrenceSwapChangeDiagnosisSDS
    /// </summary>
    internal class cOccurrenceSwapChangeDiagnosisSDS : IOccurrenceSwapChange
    {
        /// <summary>
        /// cOccurrenceSwapChangeDiagnosisSDS
        /// </summary>
        internal cOccurrenceSwapChangeDiagnosisSDS() { }

        #region IOccurrenceSwapChange
        public void Execute(cOccurrenceSwapBuffers occurrenceSwapBuffers, int occurrenceNumber)
        {
            foreach (cOccurrenceSwapBuffer occurrenceSwapBuffer in occurrenceSwapBuffers)
            {
                // Every buffer with this key is processed, and all other buffers pass through
                // unchanged.
                if (occurrenceSwapBuffer.FieldKey == (string)"FK21105")
                {
                    this.ProcessDiagnosisType(occurrenceSwapBuffer, occurrenceNumber);
                }
        }   }
        #endregion IOccurrenceSwapChange

        #region ProcessDiagnosisType
        private void ProcessDiagnosisType(cOccurrenceSwapBuffer occurrenceSwapBuffer, int occurrenceNumber)
        {
            // For occurrence 1 the value becomes "15331" whatever it held before.
            if (occurrenceNumber == 1)//MAIN
            {
                occurrenceSwapBuffer.FieldValue = "15331";
                return;
            }

            // For a later occurrence only a value of "15331" changes, to "0". With
            // occurrenceNumber 4, "15331" becomes "0" while "2" stays "2". Zero or negative
            // numbers change nothing.
            if (occurrenceNumber > 1 && occurrenceSwapBuffer.FieldValue == "15331")//MAIN
            {
                occurrenceSwapBuffer.FieldValue = "0";
            }
        }
        #endregion ProcessDiagnosisType
    }
}
