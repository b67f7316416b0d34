/*
 * Groups a single edit for the module: SurgeonLastName_A, created with externalOccurrence false.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_SurgeonLastName_Edits : cEdits
    {
        public CJRRK_SurgeonLastName_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            this.Include(new CJRRK_SurgeonLastName_A(module, false));
        }
    }
}
