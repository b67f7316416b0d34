/*
 * Holds one edit, 3802, for the referred-to field, built with the module and false.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class NACRS_ReferredTo_Edits : cEdits
    {
        public NACRS_ReferredTo_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_ReferredTo_3802(module, false));
        }
    }
}
