/*
 * Groups PatientBirthDate_A and PatientBirthDate_B for the module, both created with
 * externalOccurrence false.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_PatientBirthDate_Edits : cEdits
    {
        public CJRRK_PatientBirthDate_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            this.Include(new CJRRK_PatientBirthDate_A(module, false));
            this.Include(new CJRRK_PatientBirthDate_B(module, false));
        }
    }
}
