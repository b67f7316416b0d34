/*
 * Fallback swap check that takes no input and always returns true. cOccurrenceSwapCheckFactory
 * returns it for every index without its own check.
 */
namespace LORLANIX.WinRecs
{
    /// <summary>
    /// cOccurrenceSwapCheckDefault
    /// </summary>
    internal class cOccurrenceSwapCheckDefault : IOccurrenceSwapCheck
    {
        /// <summary>
        /// cOccurrenceSwapCheckDefault
        /// </summary>
        internal cOccurrenceSwapCheckDefault() { }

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
