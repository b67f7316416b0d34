/*
 * Builds six rule objects from the supplied module and passes them one by one to the inherited
 * Include. This is the same list the other Q1 sets use, and Q1v extends it with four further
 * rules.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MHRS_Q1e_Edits : cEdits
    {
        public MHRS_Q1e_Edits(IModule module)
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
