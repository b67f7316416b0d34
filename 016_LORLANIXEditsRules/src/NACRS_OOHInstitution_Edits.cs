/*
 * Builds a five-rule set, each rule a new object created from module with false and handed to
 * Include in the written order. Of these, only 56a02, 56a05 and 56a06 are missing from
 * NACRS_OOHIndicator_Edits.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_OOHInstitution_Edits : cEdits
    {
        public NACRS_OOHInstitution_Edits(IModule module)
        {
            Include(new NACRS_OutHospitalIndicator_55a01(module, false));
            Include(new NACRS_OutHospitalInstitution_56a01(module, false));
            Include(new NACRS_OutHospitalInstitution_56a02(module, false));
            Include(new NACRS_OutHospitalInstitution_56a05(module, false));
            Include(new NACRS_OutHospitalInstitution_56a06(module, false));
        }
    }
}
