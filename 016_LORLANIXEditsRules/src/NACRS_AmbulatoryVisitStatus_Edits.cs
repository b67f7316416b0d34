/*
 * Holds a single edit, 1902, for the ambulatory visit status, built with the module and false.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class NACRS_AmbulatoryVisitStatus_Edits : cEdits
    {
        public NACRS_AmbulatoryVisitStatus_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_AmbulatoryVisitStatus_1902(module, false));
        }
    }
}
