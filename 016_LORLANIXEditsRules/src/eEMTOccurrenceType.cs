/*
 * Defines four occurrence types, each backed by a fixed integer code.
 */
namespace LORLANIX.EditsRules
{
    public enum eEMTOccurrenceType
    {
        /// <summary>
        /// Codes run 620 to 623; casting any other integer gives an unnamed value.
        /// </summary>
        First = 620, Others = 621, All = 622, Last = 623
    }
}
