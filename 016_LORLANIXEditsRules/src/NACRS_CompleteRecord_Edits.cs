/*
 * Registers the two complete-record edits, 10802 then 10804, each with the shared module and
 * false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;


namespace LORLANIX.EditsRules
{
    public class NACRS_CompleteRecord_Edits : cEdits
    {
        public NACRS_CompleteRecord_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_CompleteRecord_10802(module, false));
            Include(new NACRS_CompleteRecord_10804(module, false));
        }
    }
}
