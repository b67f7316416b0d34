/*
 * Holds a single edit, 13801, for the status after triage, built with the module and false.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class NACRS_StatusAfterTriage_Edits : cEdits
    {
        public NACRS_StatusAfterTriage_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_StatusAfterTriage_13801(module, false));
        }
    }
}
