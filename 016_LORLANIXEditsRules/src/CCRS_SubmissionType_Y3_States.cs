/*
 * Wraps the submission type check Y3 alone in a cStates set for the module.
 */
namespace LORLANIX.EditsRules
{
    public class CCRS_SubmissionType_Y3_States : cStates
    {
        public CCRS_SubmissionType_Y3_States(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new CCRS_SubmissionType_Y3(module, false));
        }
    }
}
