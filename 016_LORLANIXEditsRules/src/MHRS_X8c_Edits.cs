/*
 * Builds five rule objects from the module and passes each to the inherited Include in the order
 * written. Three of them, the 002110, 002120 and 002370 rules, are also included by the X8b edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MHRS_X8c_Edits : cEdits
    {
        public MHRS_X8c_Edits(IModule module)
        {
            Include(new MHRS_DateArrivedInpatientUnitFromED_X8c_002110(module));
            Include(new MHRS_DateArrivedInpatientUnitFromED_X8c_002120(module));
            // Among the X8 sets shown, only this one includes this rule and the 002140 rule.
            Include(new MHRS_DateArrivedInpatientUnitFromED_X8c_002130(module));
            Include(new MHRS_DateArrivedInpatientUnitFromED_X8c_002370(module));
            Include(new MHRS_DateArrivedOnInpatientUnitFromED_X8c_002140(module));
        }
    }
}
