/*
 * Groups ten edits, each built from module and given to Include in the written order, where only
 * the two DatePatientLeftED rules take true.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionStartTime_Edits : cEdits
    {
        public NACRS_InterventionStartTime_Edits(IModule module)
        {
            // Nine of these classes also appear in NACRS_InterventionStartDate_Edits with the same
            // flags, and 112a01 is the one missing from that set.
            Include(new NACRS_InterventionStartDate_111a02(module, false));
            Include(new NACRS_InterventionStartDate_111a03(module, false));
            Include(new NACRS_InterventionStartDate_111a04(module, false));
            Include(new NACRS_InterventionStartTime_112a01(module, false));
            Include(new NACRS_InterventionStartTime_112a02(module, false));
            Include(new NACRS_DatePatientLeftED_11617(module, true));
            Include(new NACRS_DatePatientLeftED_11618(module, true));
            Include(new NACRS_InterventionStartDate_W10901(module, false));
            Include(new NACRS_DispositionDate_W11407(module, false));
            Include(new NACRS_DispositionDate_W11408(module, false));
        }
    }
}
