/*
 * Collects the four DateReassignedAcute 64 edits A to D plus the MaxOcc edit type that two other
 * ALC groups also include, each new and built with externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_DateReassignedAcute_Edits : cEdits
    {
        public MADE_DAD_DateReassignedAcute_Edits(IModule module)
        {
			Include(new MADE_DAD_DateReassignedAcute_M08_64_A(module,false));
			Include(new MADE_DAD_DateReassignedAcute_M08_64_B(module,false));
			Include(new MADE_DAD_DateReassignedAcute_M08_64_C(module,false));
			Include(new MADE_DAD_DateReassignedAcute_M08_64_D(module,false));
			Include(new MADE_DAD_DateDesignatedALC_M08_63_64_65_MaxOcc(module,false));

        }
    }
}
