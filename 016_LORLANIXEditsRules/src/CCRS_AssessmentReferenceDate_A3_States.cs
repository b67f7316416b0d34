/*
 * Wraps the assessment reference date check A3 alone in a cStates set built for the given module.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_AssessmentReferenceDate_A3_States : cStates
    {
        public CCRS_AssessmentReferenceDate_A3_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_AssessmentReferenceDate_A3(module, false));
        }
    }
}
