/*
 * Collects the two FacilityStudyCode edits A and B plus the study-date edit M16_60, each with
 * externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_StudyCode_Edits : cEdits
    {
        public MADE_DAD_StudyCode_Edits(IModule module)
        {
			Include(new MADE_DAD_FacilityStudyCode_M16_61_A(module,false));
			Include(new MADE_DAD_FacilityStudyCode_M16_61_B(module,false));
			Include(new MADE_DAD_FacilityStudyDate_M16_60(module,false));
        }
    }
}
