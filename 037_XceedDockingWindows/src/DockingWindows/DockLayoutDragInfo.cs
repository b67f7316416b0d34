/*
 * Immutable description of a drag target: the control, its screen rectangle and the dock position.
 * Docked is true only when the rectangle is not empty, so Empty, which is built with
 * Rectangle.Empty, reads as not docked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.DockingWindows
{
  internal class DockLayoutDragInfo
  {
    private Control m_targetControl;
    private Rectangle m_screenBounds;
    private DockPosition m_dockPosition;

    /// <summary>
    /// Docked reports false for this instance even though its DockPosition reads Left.
    /// </summary>
    public DockLayoutDragInfo()
      : this( null, Rectangle.Empty, DockPosition.Left )
    {
    }

    public DockLayoutDragInfo( Control targetControl, Rectangle screenBounds, DockPosition dockPosition )
    {
      m_targetControl = targetControl;
      m_screenBounds = screenBounds;
      m_dockPosition = dockPosition;
    }

    public Control TargetControl
    {
      get
      {
        return m_targetControl;
      }
    }

    public Rectangle ScreenBounds
    {
      get
      {
        return m_screenBounds;
      }
    }

    public DockPosition DockPosition
    {
      get
      {
        return m_dockPosition;
      }
    }

    public Boolean Docked
    {
      get
      {
        return ( !m_screenBounds.IsEmpty );
      }
    }

    public static readonly DockLayoutDragInfo Empty = new DockLayoutDragInfo();
  }
}
