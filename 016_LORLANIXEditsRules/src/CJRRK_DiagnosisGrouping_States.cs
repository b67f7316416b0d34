/*
 * State set for diagnosis grouping; its constructor takes the module and includes no states.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_DiagnosisGrouping_States : cStates
    {
        public CJRRK_DiagnosisGrouping_States(IModule module) 
        {  
        }
    }
}
