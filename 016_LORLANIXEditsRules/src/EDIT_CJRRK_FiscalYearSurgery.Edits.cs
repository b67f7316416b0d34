/*
 * Groups a single edit for the module: SurgeryDate_B, created with externalOccurrence false.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_FiscalYearSurgery_Edits : cEdits
    {
        public CJRRK_FiscalYearSurgery_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            this.Include(new CJRRK_SurgeryDate_B(module, false));
        }
    }
}
