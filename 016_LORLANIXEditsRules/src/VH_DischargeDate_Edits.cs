/*
 * Groups the discharge date and discharge date-time edits; the admit time and discharge time
 * groups hold the same pair.
 */
namespace LORLANIX.EditsRules
{
    public class VH_DischargeDate_Edits : cEdits
    {
        public VH_DischargeDate_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VH_DischargeDateEdit(module, false));
            Include(new VH_DischargeDateTimeEdit(module, false));
        }
    }
}
