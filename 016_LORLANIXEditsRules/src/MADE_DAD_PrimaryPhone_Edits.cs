/*
 * Builds the PrimaryPhone cEdits group with the single rule PatientPhoneNumber_M03_63, given the
 * received module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_PrimaryPhone_Edits : cEdits
    {
        public MADE_DAD_PrimaryPhone_Edits(IModule module)
        {
            Include(new MADE_DAD_PatientPhoneNumber_M03_63(module));
        }
    }
}
