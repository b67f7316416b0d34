/*
 * Builds one cFunctions set from three rules that share the given module: the diagnosis type
 * default, the visit diagnosis code, and then the diagnostic occurrence count.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class VALREFEN_DiagnosisCode_Functions : cFunctions
  {
    public VALREFEN_DiagnosisCode_Functions(IModule module)
    {
      Include(new VALREFEN_DefaultDiagnosisType(module));
      Include(new VALREFEN_SetVisitDiagnosisCode(module));
      Include(new VALREFEN_SetDiagnosticOccCount(module));
    }
  }
}
