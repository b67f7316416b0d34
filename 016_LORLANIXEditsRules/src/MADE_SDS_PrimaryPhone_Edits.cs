/*
 * Wraps the single M03_63 phone number rule for the given module as an edit set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_PrimaryPhone_Edits : cEdits
    {
        public MADE_SDS_PrimaryPhone_Edits(IModule module)
        {
            Include(new MADE_SDS_PatientPhoneNumber_M03_63(module, false));
        }
    }
}
