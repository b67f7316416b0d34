/*
 * A trigger for CCRS modules that runs the module's grouper calculation whenever a grouper is
 * attached, whatever field trigger fired. It returns true only when that calculation ran and false
 * when no grouper is present.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
  internal class cModuleTriggerCCRS : IModuleTrigger
  {
    internal cModuleTriggerCCRS()
    {
    }

    public bool Execute(eFieldTrigger fieldTrigger, IModule module)
    {
      if (module.ModuleGrouper != null)
      {
        module.ModuleGrouper.Calculate(module);
        return true;
      }

      return false;
    }
  }
}
