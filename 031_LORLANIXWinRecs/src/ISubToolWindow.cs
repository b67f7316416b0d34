/*
 * Creates, activates and removes a sub-tool window for a given module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs;

public interface ISubToolWindow
{
  void CreateSubTool   (IModule module);
  void ActivateSubTool (IModule module);
  void RemoveSubTool   (IModule module);
}	//END INTERFACE
