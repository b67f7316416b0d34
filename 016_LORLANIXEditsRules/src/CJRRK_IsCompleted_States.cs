/*
 * Empty state set for the completed flag; its constructor includes nothing.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_IsCompleted_States : cStates
    {
        public CJRRK_IsCompleted_States()
        {
        }
    }
}
