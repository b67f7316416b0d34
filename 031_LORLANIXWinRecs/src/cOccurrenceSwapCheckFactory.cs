/*
 * Returns the swap check for a multiple-index value. Unlike the copy and change factories, it
 * never returns null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// cOccurrenceSwapCheckFactory
    /// </summary>
    public static class cOccurrenceSwapCheckFactory
    {
        /// <summary>
        /// Create
        /// </summary>
        /// <param name="multipleIndex"></param>
        /// <returns></returns>
        public static IOccurrenceSwapCheck Create(long multipleIndex)
        {
            switch (multipleIndex)
            {
                case 11101L: //Diagnosis DAD
                    return new cOccurrenceSwapCheckDiagnosisDAD();

                //Default rule
                default:
                    // Every index other than 11101 gets the default check, which returns true.
                    return new cOccurrenceSwapCheckDefault();
            }
        }
    }
}
