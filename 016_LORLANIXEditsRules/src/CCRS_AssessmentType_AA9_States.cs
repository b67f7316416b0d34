/*
 * Wraps the assessment type check AA9 alone in a cStates set for the module.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_AssessmentType_AA9_States : cStates
    {
        public CCRS_AssessmentType_AA9_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_AssessmentType_AA9(module, false));
        }
    }
}
