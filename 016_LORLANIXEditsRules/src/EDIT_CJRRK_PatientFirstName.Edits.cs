/*
 * Groups three edits for the module, PatientFirstName_A, _B and _C, each created as a new instance
 * with externalOccurrence false.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_PatientFirstName_Edits : cEdits
    {
        public CJRRK_PatientFirstName_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            this.Include(new CJRRK_PatientFirstName_A(module, false));
            this.Include(new CJRRK_PatientFirstName_B(module, false));
            this.Include(new CJRRK_PatientFirstName_C(module, false));
        }
    }
}
