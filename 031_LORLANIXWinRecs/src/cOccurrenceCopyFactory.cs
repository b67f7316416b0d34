/*
 * Maps a multiple-index value to the occurrence-copy rule for the DAD, SDS or NACRS intervention
 * section. Callers must handle the null returned for any other index.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// cOccurrenceCopyFactory
    /// </summary>
    internal static class cOccurrenceCopyFactory
    {
        /// <summary>
        /// Create
        /// </summary>
        /// <param name="multipleIndex"></param>
        /// <returns></returns>
        public static IOccurrenceCopy Create(long multipleIndex)
        {
            switch (multipleIndex)
            {
                case 11301L: //Intervention DAD
                    return new cOccurrenceCopyInterventionDAD();

                case 21301L: //Intervention SDS
                    return new cOccurrenceCopyInterventionSDS();

                case 30801L: //Intervention NACRS
                    return new cOccurrenceCopyInterventionNACRS();

                // Any index not listed yields null, so there is no fallback copy rule.
                default: 
                    return null;
            }
        }
    }
}
