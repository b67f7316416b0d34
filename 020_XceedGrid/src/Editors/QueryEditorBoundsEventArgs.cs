/*
 * Pairs a control and cell with a rectangle a handler may replace; Rectangle is a struct, so the
 * getter returns a copy, and changes only take effect by assigning Bounds.
 */
using System.Windows.Forms;

namespace Xceed.Grid.Editors
{
  public class QueryEditorBoundsEventArgs: CellEditorEventArgs
  {
    public QueryEditorBoundsEventArgs( Control control, Cell cell, System.Drawing.Rectangle bounds ) : base( control, cell )
    {
      m_bounds = bounds;
    }

    public System.Drawing.Rectangle Bounds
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

    private System.Drawing.Rectangle m_bounds;
  }
}
