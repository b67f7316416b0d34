/*
 * State set for the revision reason; its constructor takes the module and includes no states.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_ReasonRevision_States : cStates
    {
        public CJRRK_ReasonRevision_States(IModule module) 
        {  
        }
    }
}
