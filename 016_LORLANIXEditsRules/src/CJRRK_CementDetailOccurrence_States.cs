/*
 * Empty state set for cement occurrence; its parameterless constructor includes no states.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_CementDetailOccurrence_States : cStates
    {
        public CJRRK_CementDetailOccurrence_States()
        {
        }
    }
}
