/*
 * Passes six rule objects, all constructed from the shared module, to the inherited Include. The
 * Q1a through Q1u sets include the same six rule types in the same order, and Q1v begins with them
 * too.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MHRS_Q1a_Edits : cEdits
    {
        public MHRS_Q1a_Edits(IModule module)
        {
            Include(new MHRS_DSM5_ProvisionalDiagnosticCategory_Q1_002800(module));
            Include(new MHRS_DSM5_ProvisionalDiagnosticCategory_Q1_002810(module));
            Include(new MHRS_DSM5_ProvisionalDiagnosticCategory_Q1_002820(module));
            Include(new MHRS_DSM5_ProvisionalDiagnosticCategory_Q1v_002830(module));
            Include(new MHRS_DSM5_ProvisionalDiagnosticCategory_Q1x_002840(module));
            Include(new MHRS_DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870(module));
        }
    }
}
