/*
 * Wraps the single M16_60 study date rule, which the study code set also includes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_StudyDate_Edits : cEdits
    {
        public MADE_SDS_StudyDate_Edits(IModule module)
        {
            Include(new MADE_SDS_FacilityStudyDate_M16_60(module, false));
        }
    }
}
