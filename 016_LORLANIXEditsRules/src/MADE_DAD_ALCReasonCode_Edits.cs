/*
 * Collects four edit instances on the given module, each with externalOccurrence false; the two
 * DateDesignatedALC types also appear in other groups, but this group builds its own.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_ALCReasonCode_Edits : cEdits
    {
        public MADE_DAD_ALCReasonCode_Edits(IModule module)
        {
			Include(new MADE_DAD_ALC_CheckCount3_M08_00(module,false));
			Include(new MADE_DAD_DateDesignatedALC_M08_63_D(module,false));
			Include(new MADE_DAD_DateDesignatedALC_M08_63_64_65_MaxOcc(module,false));
			Include(new MADE_DAD_ALCReasonCode_M_08_65(module,false));
        }
    }
}
