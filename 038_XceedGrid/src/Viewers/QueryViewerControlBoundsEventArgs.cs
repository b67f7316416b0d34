/*
 * Carries a cell's proposed control rectangle to event handlers; Bounds is writable so a handler
 * can replace the rectangle it received.
 */
using System.Windows.Forms;
using Xceed.Grid;
using System.Drawing;

namespace Xceed.Grid.Viewers
{
  public class QueryViewerControlBoundsEventArgs : CellViewerEventArgs
  {
    Rectangle m_bounds;
    
    public QueryViewerControlBoundsEventArgs( Control control, Cell cell, Rectangle bounds )
      : base( control, cell )
    {
      m_bounds = bounds;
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
  }
}
