/*
 * Swap check for the DAD diagnosis index 11101. It takes no input and returns true, so it gives
 * the same result as the default check.
 */
namespace LORLANIX.WinRecs
{
    /// <summary>
    /// cOccurrenceSwapCheckDiagnosisDAD
    /// </summary>
    internal class cOccurrenceSwapCheckDiagnosisDAD : IOccurrenceSwapCheck
    {
        /// <summary>
        /// cOccurrenceSwapCheckDiagnosisDAD
        /// </summary>
        internal cOccurrenceSwapCheckDiagnosisDAD() { }

        #region IOccurrenceSwapCheck
        /// <summary>
        /// Execute
        /// </summary>
        /// <returns></returns>
        public bool Execute()
        {
            return true;
        }
        #endregion IOccurrenceSwapCheck
    }
}
