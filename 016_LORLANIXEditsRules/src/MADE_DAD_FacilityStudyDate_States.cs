using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// A change to the facility study date re-runs only the study-code check.
    /// </summary>
    public class MADE_DAD_FacilityStudyDate_States : cStates
    {
        public MADE_DAD_FacilityStudyDate_States(IModule module)
        {
            Include(new MADE_DAD_StudyCode(module, false));
        }
    }
}
