/*
 * Builds the NumberPrenatalVisits cEdits group from M18_62 rules A and B. PatientService also
 * lists B.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_NumberPrenatalVisits_Edits : cEdits
    {
        public MADE_DAD_NumberPrenatalVisits_Edits(IModule module)
        {
            Include(new MADE_DAD_NumberPrenatalVisits_M18_62_A(module));
            Include(new MADE_DAD_NumberPrenatalVisits_M18_62_B(module));
        }
    }
}
