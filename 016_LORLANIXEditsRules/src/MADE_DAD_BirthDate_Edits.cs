/*
 * Builds the BirthDate cEdits group with one rule, PatientAge_MB, which AdmitDate also lists.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_BirthDate_Edits : cEdits
    {
        public MADE_DAD_BirthDate_Edits(IModule module)
        {
            Include(new MADE_DAD_PatientAge_MB(module));
        }
    }
}
