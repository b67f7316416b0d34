/*
 * Declares an internal class with only an empty parameterless constructor and no state or
 * behaviour.
 */
namespace LORLANIX.EditsRules
{
    class OCAN_Edits
    {
        public OCAN_Edits()
        {
        }
    }
}
