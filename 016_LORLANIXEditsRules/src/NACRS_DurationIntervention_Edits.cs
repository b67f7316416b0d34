/*
 * Collects four edits by passing Include a new rule object for each, all built from the same
 * module with false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_DurationIntervention_Edits : cEdits
    {
        public NACRS_DurationIntervention_Edits(IModule module)
        {
            Include(new NACRS_InterventionDuration_51a02(module, false));
            Include(new NACRS_InterventionDuration_51a05(module, false));
            // NACRS_InterventionLocationCode_Edits also builds these two ON_ rules, as separate
            // instances with the same flag.
            Include(new NACRS_ON_DurationIntervention_5106(module, false));
            Include(new NACRS_ON_DurationIntervention_5107(module, false));
        }
    }
}
