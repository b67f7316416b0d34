/*
 * Builds the LastName cEdits group with one rule, PatientSurname_M03_60, constructed with the
 * received module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_LastName_Edits : cEdits
    {
        public MADE_DAD_LastName_Edits(IModule module)
        {
            Include(new MADE_DAD_PatientSurname_M03_60(module));
        }
    }
}
