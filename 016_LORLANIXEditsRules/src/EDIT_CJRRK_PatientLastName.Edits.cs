/*
 * Groups three edits for the module, PatientLastName_A, _B and _C, each created as a new instance
 * with externalOccurrence false.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_PatientLastName_Edits : cEdits
    {
        public CJRRK_PatientLastName_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            this.Include(new CJRRK_PatientLastName_A(module, false));
            this.Include(new CJRRK_PatientLastName_B(module, false));
            this.Include(new CJRRK_PatientLastName_C(module, false));
        }
    }
}
