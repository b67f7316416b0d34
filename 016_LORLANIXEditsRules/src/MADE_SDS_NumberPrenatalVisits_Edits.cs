/*
 * Collects the two M18_62 prenatal visit count rules, each built new for the given module, into
 * one edit set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_NumberPrenatalVisits_Edits : cEdits
    {
        public MADE_SDS_NumberPrenatalVisits_Edits(IModule module)
        {
            Include(new MADE_SDS_NumberPrenatalVisits_M18_62_A(module, false));
            Include(new MADE_SDS_NumberPrenatalVisits_M18_62_B(module, false));
        }
    }
}
