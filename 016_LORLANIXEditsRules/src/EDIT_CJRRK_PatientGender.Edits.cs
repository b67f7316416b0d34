/*
 * Groups Gender_A and Gender_B for the module, both created with externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_PatientGender_Edits : cEdits
    {
        public CJRRK_PatientGender_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            this.Include(new CJRRK_Gender_A(module, false));
            this.Include(new CJRRK_Gender_B(module, false));
        }
    }
}
