/*
 * Declares an internal class whose parameterless constructor does nothing and which holds no
 * state.
 */
namespace LORLANIX.EditsRules.VALREFEN2019.Functions
{
    internal class VALREFEN2_Functions
    {
        public VALREFEN2_Functions()
        {
        }
    }
}
