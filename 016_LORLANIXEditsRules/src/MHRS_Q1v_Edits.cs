/*
 * Builds ten rule objects from the given module and passes each to the Include method inherited
 * from cEdits, in the order written. The first six are the same rule types every other Q1 set
 * includes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MHRS_Q1v_Edits : cEdits
    {
        public MHRS_Q1v_Edits(IModule module)
        {
            Include(new MHRS_DSM5_ProvisionalDiagnosticCategory_Q1_002800(module));
            Include(new MHRS_DSM5_ProvisionalDiagnosticCategory_Q1_002810(module));
            Include(new MHRS_DSM5_ProvisionalDiagnosticCategory_Q1_002820(module));
            Include(new MHRS_DSM5_ProvisionalDiagnosticCategory_Q1v_002830(module));
            Include(new MHRS_DSM5_ProvisionalDiagnosticCategory_Q1x_002840(module));
            Include(new MHRS_DSM5_ProvisionalDiagnosticCategory_Q1a_Q1v_002870(module));
            // Among the sets shown, these four rules, from here through the 002861 rule, are
            // included only by Q1v.
            Include(new MHRS_DSM5_ProvisionalDiagnosticCategory_Q1v_002880(module));
            Include(new MHRS_DSM5_ProvisionalDiagnosticCategory_Q1v_002890(module));
            Include(new MHRS_DSM5_ProvisionalDiagnosticCategory_Q1v_002900(module));
            Include(new MHRS_DSM_Not_Applicable_Q1v_002861(module));
        }
    }
}
