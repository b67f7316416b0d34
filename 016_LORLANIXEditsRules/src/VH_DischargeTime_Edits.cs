/*
 * Groups the discharge date and discharge date-time edits that the factory returns for FK2050208.
 */
namespace LORLANIX.EditsRules
{
    public class VH_DischargeTime_Edits : cEdits
    {
        public VH_DischargeTime_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VH_DischargeDateEdit(module, false));
            Include(new VH_DischargeDateTimeEdit(module, false));
        }
    }
}
