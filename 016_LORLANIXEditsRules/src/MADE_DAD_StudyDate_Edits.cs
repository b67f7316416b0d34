/*
 * Bundles one study-date edit, M16_60, built on the given module with externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_StudyDate_Edits : cEdits
    {
        public MADE_DAD_StudyDate_Edits(IModule module)
        {
			Include(new MADE_DAD_FacilityStudyDate_M16_60(module,false));
        }
    }
}
