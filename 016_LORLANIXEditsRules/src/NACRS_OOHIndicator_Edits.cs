/*
 * Collects seven edits, each built from module with false and given to Include in the written
 * order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_OOHIndicator_Edits : cEdits
    {
        public NACRS_OOHIndicator_Edits(IModule module)
        {
            Include(new NACRS_OutHospitalIndicator_55a01(module, false));
            Include(new NACRS_OutHospitalIndicator_55a02(module, false));
            Include(new NACRS_OutHospitalIndicator_55a05(module, false));
            Include(new NACRS_OutHospitalIndicator_55a06(module, false));
            Include(new NACRS_OutHospitalIndicator_5507(module, false));
            // This rule and 55a01 above are also built by NACRS_OOHInstitution_Edits.
            // NACRS_ProblemCode_4511 is also built by the problem-code and intervention-code sets.
            Include(new NACRS_OutHospitalInstitution_56a01(module, false));
            Include(new NACRS_ProblemCode_4511(module, false));
        }
    }
}
