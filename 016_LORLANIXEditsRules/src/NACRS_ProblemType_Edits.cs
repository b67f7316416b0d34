/*
 * Collects six edits, each a new rule object from module with false, passed to Include in the
 * written order. The same six appear in the same order and with the same flag in
 * NACRS_ProblemCode_Edits and NACRS_InterventionCode_Edits.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemType_Edits : cEdits
    {
        public NACRS_ProblemType_Edits(IModule module)
        {
            Include(new NACRS_PreviousTermDeliveries_6901(module, false));
            Include(new NACRS_PreviousPreTermDeliveries_7001(module, false));
            Include(new NACRS_PreviousSpontaneousAbortions_7101(module, false));
            Include(new NACRS_PreviousTherapeuticAbortions_7201(module, false));
            Include(new NACRS_GestationalAge_7301(module, false));
            Include(new NACRS_DateLastMenses_7401(module, false));
        }
    }
}
