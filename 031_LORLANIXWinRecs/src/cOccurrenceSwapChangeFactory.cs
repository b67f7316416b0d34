/*
 * Picks the swap-change rule for a multiple-index value: three diagnosis rules and three provider
 * rules, one each for the DAD, SDS and NACRS sections. Each rule rewrites only its own type field
 * in the buffers it is given.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// cOccurrenceSwapChangeFactory
    /// </summary>
    internal static class cOccurrenceSwapChangeFactory
    {
        /// <summary>
        /// Create
        /// </summary>
        /// <param name="multipleIndex"></param>
        /// <returns></returns>
        public static IOccurrenceSwapChange Create(long multipleIndex)
        {
            switch (multipleIndex)
            {
                case 11101L: //Diagnosis DAD
                    return new cOccurrenceSwapChangeDiagnosisDAD();

                case 21101L: //Diagnosis SDS
                    return new cOccurrenceSwapChangeDiagnosisSDS();

                case 30701L: //Diagnosis NACRS
                    return new cOccurrenceSwapChangeDiagnosisNACRS();

                case 11001L: //Provider DAD
                    return new cOccurrenceSwapChangeProviderDAD();

                case 21001L: //Provider SDS
                    return new cOccurrenceSwapChangeProviderSDS();

                case 30601L: //Provider NACRS
                    return new cOccurrenceSwapChangeProviderNACRS();

                // Indexes with no rule return null, so callers must check before calling Execute.
                default: 
                    return null;
            }
        }
    }
}
