/*
 * Registers the three Glasgow Coma Scale edits, 10001 to 10003. 10001 is also listed in the
 * registration date and visit MIS groups.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class NACRS_GlasgowComaScale_Edits : cEdits
    {
        public NACRS_GlasgowComaScale_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_GlasgowComaScale_10001(module, false));
            Include(new NACRS_GlasgowComaScale_10002(module, false));
            Include(new NACRS_GlasgowComaScale_10003(module, false));
        }
    }
}
