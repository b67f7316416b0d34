/*
 * Selects the look: follow the system, Windows Classic, Windows XP, or a resource assembly.
 */
namespace Xceed.UI
{
  public enum UIStyle
  {
    System,
    WindowsClassic,
    WindowsXP,
    ResourceAssembly
  }
}
