/*
 * Provides four single-rule sets, each wrapping one occurrence-count rule: provider, diagnostic,
 * intervention or project. The same count rule types are also included, alongside other rules, by
 * the diagnosis code, intervention code, project number and provider number sets.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  public class VALREFEN_ProviderOccCount_Functions : cFunctions
  {
    public VALREFEN_ProviderOccCount_Functions(IModule module)
    {
      Include(new VALREFEN_SetProviderOccCount(module));
    }
  }

  public class VALREFEN_DiagnosticOccCount_Functions : cFunctions
  {
    public VALREFEN_DiagnosticOccCount_Functions(IModule module)
    {
      Include(new VALREFEN_SetDiagnosticOccCount(module));
    }
  }

  public class VALREFEN_IntervOccCount_Functions : cFunctions
  {
    public VALREFEN_IntervOccCount_Functions(IModule module)
    {
      Include(new VALREFEN_SetIntervOccCount(module));
    }
  }

  public class VALREFEN_ProjectOccCount_Functions : cFunctions
  {
    public VALREFEN_ProjectOccCount_Functions(IModule module)
    {
      Include(new VALREFEN_SetProjectOccCount(module));
    }
  }
}
