/*
 * Declares an internal class with an empty parameterless constructor and no members.
 */
namespace LORLANIX.EditsRules.VALREFEN2019.State
{
    internal class VALREFEN2_States
    {
        public VALREFEN2_States()
        {
        }
    }
}
