/*
 * Groups the birth date and admit date edits, because each of those checks reads both dates.
 */
namespace LORLANIX.EditsRules
{
    public class VH_BirthDate_Edits : cEdits
    {
        public VH_BirthDate_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VH_BirthDateEdit(module, false));
            Include(new VH_AdmitDateEdit(module, false));
        }
    }
}
