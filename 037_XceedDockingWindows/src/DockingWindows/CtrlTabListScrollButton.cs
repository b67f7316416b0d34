/*
 * Stores the visibility, bounds and fixed direction of one scroll button; the constructor sets the
 * direction once, and Visible and Bounds are plain stores that raise no notification.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.DockingWindows
{
  internal class CtrlTabListScrollButton
  {
    private bool m_bVisible;
    /// <summary>
    /// The initializer is always overwritten, since the only constructor assigns this field.
    /// </summary>
    private bool m_bUp = true;
    private Rectangle m_bounds = Rectangle.Empty;

    public bool Visible
    {
      get
      {
        return m_bVisible;
      }

      set
      {
        m_bVisible = value;
      }
    }

    public bool IsUp
    {
      get
      {
        return m_bUp;
      }
    }

    public Rectangle Bounds
    {
      get
      {
        return m_bounds;
      }
      set
      {
        m_bounds = value;
      }
    }

    public CtrlTabListScrollButton( bool isUp )
    {
      m_bUp = isUp;
    }
  }
}
