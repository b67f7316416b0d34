/*
 * Collects the three M15_61 leave certificate rules, A to C, each built new for the given module,
 * into one edit set through Include.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_LeaveCertificates_Edits : cEdits
    {
        public MADE_SDS_LeaveCertificates_Edits(IModule module)
        {
            Include(new MADE_SDS_LeaveCertificates_M15_61_A(module, false));
            Include(new MADE_SDS_LeaveCertificates_M15_61_B(module, false));
            Include(new MADE_SDS_LeaveCertificates_M15_61_C(module, false));
        }
    }
}
