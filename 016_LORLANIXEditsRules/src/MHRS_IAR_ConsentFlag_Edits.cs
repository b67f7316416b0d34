/*
 * Builds an edit set holding one MHRS_IAR_ConsentFlag edit, created with externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;


public class MHRS_IAR_ConsentFlag_Edits : cEdits
{
    public MHRS_IAR_ConsentFlag_Edits(IModule module)
    {
        Include(new MHRS_IAR_ConsentFlag(module, false));
    }
}
