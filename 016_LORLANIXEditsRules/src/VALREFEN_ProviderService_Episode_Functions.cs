/*
 * Pairs each provider service key field with a defaulting rule followed by its occurrence-count
 * rule. Both sets pass the same module to both rules and list the defaulting rule first.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
  // RALBEVAN Provider Service - Project Number
  public class VALREFEN_ProjectNumber_Functions : cFunctions
  {
    public VALREFEN_ProjectNumber_Functions(IModule module)
    {
      Include(new VALREFEN_DefaultProjectDataFields(module));
      Include(new VALREFEN_SetProjectOccCount(module));
    }
  }

  // RALBEVAN Provider Service - Provider Number
  public class VALREFEN_ProviderNumber_Functions : cFunctions
  {
    public VALREFEN_ProviderNumber_Functions(IModule module)
    {
      Include(new VALREFEN_DefaultProviderService(module));
      Include(new VALREFEN_SetProviderOccCount(module));
    }
  }
}
