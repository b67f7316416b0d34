/*
 * Collects the two M16_61 study code rules and the M16_60 study date rule, each built for the
 * given module, into one edit set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_StudyCode_Edits : cEdits
    {
        public MADE_SDS_StudyCode_Edits(IModule module)
        {
            Include(new MADE_SDS_FacilityStudyCode_M16_61_A(module, false));
            Include(new MADE_SDS_FacilityStudyCode_M16_61_B(module, false));
            Include(new MADE_SDS_FacilityStudyDate_M16_60(module, false));
        }
    }
}
