/*
 * Regional link state collection; its empty constructor adds no states.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_RegionalLink_States : cStates
    {
        public CJRRH_RegionalLink_States()
        {
        }
    }
}
