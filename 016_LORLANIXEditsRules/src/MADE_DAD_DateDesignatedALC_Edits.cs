/*
 * Collects the five DateDesignatedALC 63 edits A to E and one DateReassignedAcute edit, each a
 * fresh instance with externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_DateDesignatedALC_Edits : cEdits
    {
        public MADE_DAD_DateDesignatedALC_Edits(IModule module)
        {
			Include(new MADE_DAD_DateDesignatedALC_M08_63_A(module,false));
			Include(new MADE_DAD_DateDesignatedALC_M08_63_B(module,false));
			Include(new MADE_DAD_DateDesignatedALC_M08_63_C(module,false));
			Include(new MADE_DAD_DateDesignatedALC_M08_63_D(module,false));
			Include(new MADE_DAD_DateDesignatedALC_M08_63_E(module,false));
			Include(new MADE_DAD_DateReassignedAcute_M08_64_B(module,false));
			// The MaxOcc edit type is also included by the reassigned-acute and reason-code
			// groups, each as a separate instance.
			Include(new MADE_DAD_DateDesignatedALC_M08_63_64_65_MaxOcc(module,false));

        }
    }
}
