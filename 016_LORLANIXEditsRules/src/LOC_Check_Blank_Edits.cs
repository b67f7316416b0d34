/*
 * Groups one LOC_Check_Blank edit, created as not external, into an edits collection for a module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class LOC_Check_Blank_Edits : cEdits
    {
        public LOC_Check_Blank_Edits(IModule module) 
        {
            this.Include(new LOC_Check_Blank(module, false));
        }
    }
}
