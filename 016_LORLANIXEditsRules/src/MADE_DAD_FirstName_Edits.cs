/*
 * Builds the FirstName cEdits group with a single rule, PatientGivenName_M03_61, given the
 * received module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_FirstName_Edits : cEdits
    {
        public MADE_DAD_FirstName_Edits(IModule module)
        {
            Include(new MADE_DAD_PatientGivenName_M03_61(module));
        }
    }
}
