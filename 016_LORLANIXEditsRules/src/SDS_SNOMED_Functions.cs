/*
 * Builds one SDS_SetDiagnosisCodeBySNOMED rule on the given module and passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class SDS_SNOMED_Functions : cFunctions
    {
        public SDS_SNOMED_Functions(IModule module)
        {
            Include(new SDS_SetDiagnosisCodeBySNOMED(module));
        }

    }
}
