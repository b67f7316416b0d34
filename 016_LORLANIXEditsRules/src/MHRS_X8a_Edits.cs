/*
 * Builds three rule objects from the module and passes each to the inherited Include. The two
 * rules with X8b in their names are also included by the X8b edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MHRS_X8a_Edits : cEdits
    {
        public MHRS_X8a_Edits(IModule module)
        {
            Include(new MHRS_ArrivedInpatientUnitFromED_X8b_002090(module));
            Include(new MHRS_ArrivedInpatientUnitFromED_X8b_002100(module));
            Include(new MHRS_ForensicStatusAdmit_X9a_002290(module));
        }
    }
}
