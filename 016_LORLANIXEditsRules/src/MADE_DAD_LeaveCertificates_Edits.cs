/*
 * Builds the LeaveCertificates cEdits group from M15_61 rules A to C. B is also listed in
 * PatientService and C in AdmitCategory.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_LeaveCertificates_Edits : cEdits
    {
        public MADE_DAD_LeaveCertificates_Edits(IModule module)
        {
            Include(new MADE_DAD_LeaveCertificates_M15_61_A(module));
            Include(new MADE_DAD_LeaveCertificates_M15_61_B(module));
            Include(new MADE_DAD_LeaveCertificates_M15_61_C(module));
        }
    }
}
