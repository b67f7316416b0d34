/*
 * Groups two abstract type rules and an ALC reason code rule into one edit set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_DiagnosisCode_Edits : cEdits
    {
        public MADE_SDS_DiagnosisCode_Edits(IModule module)
        {
            Include(new MADE_SDS_AbstractType_M01_60_D(module, false));
            Include(new MADE_SDS_AbstractType_M01_60_E(module, false));
            // Built with true as second argument, unlike every other rule in these files.
            Include(new MADE_SDS_ALCReasonCode_M_08_65(module, true));
        }
    }
}
