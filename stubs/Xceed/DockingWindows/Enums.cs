// Stand-in (stubs/Xceed): the docking enums of Xceed.DockingWindows that the repository lacks. Members are the names the callers use.
namespace Xceed.DockingWindows
{
  public enum DockPosition
  {
    Left,
    Bottom,
    Group,
    Right,
    Top
  }
}

namespace Xceed.DockingWindows
{
  public enum ToolWindowState
  {
    Docked,
    AutoHide,
    Floating,
    Mdi
  }
}

namespace Xceed.DockingWindows
{
  public enum DockTargetHost
  {
    ClientHost,
    DockHost
  }
}

namespace Xceed.DockingWindows
{
  public enum AutoHidePosition
  {
    Bottom,
    Left,
    Right,
    Top
  }
}

namespace Xceed.DockingWindows
{
  public enum RenderStyle
  {
    VS2003,
    VS2005
  }
}

namespace Xceed.DockingWindows
{
  internal enum FeatureID
  {
    TabbedMDI,
    VS2005Style
  }
}

namespace Xceed.DockingWindows.DragHelper
{
  internal enum DockPrimitiveTypes
  {
    None,
    Bottom,
    Center,
    InnerBottom,
    InnerLeft,
    InnerRight,
    InnerTop,
    Left,
    NotSupported,
    Right,
    Top
  }
}

namespace Xceed.DockingWindows.TabbedMdi
{
  public enum MdiTabStripAlignment
  {
    Top,
    Bottom
  }
}

namespace Xceed.DockingWindows.TabStrip
{
  public enum FitMode
  {
    Shrink,
    Scroll
  }
}

namespace Xceed.DockingWindows.TabStrip
{
  internal enum TabStripKind
  {
    DockedWindowGroup,
    TabbedMdi
  }
}

namespace Xceed.DockingWindows.TabStrip
{
  public enum ContentPosition
  {
    Top,
    Bottom
  }
}
