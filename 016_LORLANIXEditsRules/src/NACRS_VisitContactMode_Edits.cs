/*
 * Registers mode-of-visit-contact edits 2001 and 2002 for the visit contact mode, each with the
 * module and false.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class NACRS_VisitContactMode_Edits : cEdits
    {
        public NACRS_VisitContactMode_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_ModeofVisitContact_2001(module, false));
            Include(new NACRS_ModeofVisitContact_2002(module, false));
        }
    }
}
