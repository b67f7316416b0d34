/*
 * Registers program area edits 9802 and 9803 with the shared module and false.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class NACRS_ProgramArea_Edits : cEdits
    {
        public NACRS_ProgramArea_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_ProgramArea_9802(module, false));
            Include(new NACRS_ProgramArea_9803(module, false));
        }
    }
}
