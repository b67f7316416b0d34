/*
 * Groups the birth date, admit date, discharge date and discharge date-time edits, each created
 * with externalOccurrence false.
 */
namespace LORLANIX.EditsRules
{
    public class VH_AdmitDate_Edits : cEdits
    {
        public VH_AdmitDate_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new VH_BirthDateEdit(module, false));
            Include(new VH_AdmitDateEdit(module, false));
            Include(new VH_DischargeDateEdit(module, false));
            Include(new VH_DischargeDateTimeEdit(module, false));
        }
    }
}
