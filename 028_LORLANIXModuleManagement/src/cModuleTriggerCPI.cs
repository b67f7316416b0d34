/*
 * Field-trigger handler for the CPI module that acts on no trigger: Execute returns false for
 * every eFieldTrigger value.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
  internal class cModuleTriggerCPI : IModuleTrigger
  {
    #region Constructors
    internal cModuleTriggerCPI()
    {
    }
    #endregion Constructors

    #region Methods
    public bool Execute(eFieldTrigger fieldTrigger, IModule module)
    {
      switch (fieldTrigger)
      {
        default:
          return false;
      }
    }
    #endregion Methods
  }
}
