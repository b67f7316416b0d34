/*
 * Bundles the inputs of a fitted-height query: the height mode, the cell's display width, a
 * Graphics reference and a printing flag are read-only, while FittedHeight starts at the given
 * value and a handler may replace it. The base constructor gets an extra true argument, and
 * nothing here disposes the Graphics.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Grid.Editors
{
  public class QueryEditorFittedHeightEventArgs : CellEditorEventArgs
  {
    public QueryEditorFittedHeightEventArgs( Control control, Cell cell, AutoHeightMode mode, int cellDisplayWidth, Graphics graphics, bool printing, int fittedHeight )
      : base( control, cell, true )
    {
      m_mode = mode;
      m_cellDisplayWidth = cellDisplayWidth;
      m_graphics = graphics;
      m_printing = printing;
      m_fittedHeight = fittedHeight;
    }

    public AutoHeightMode Mode
    {
      get
      {
        return m_mode;
      }
    }

    public int CellDisplayWidth
    {
      get
      {
        return m_cellDisplayWidth;
      }
    }

    public Graphics Graphics
    {
      get
      {
        return m_graphics;
      }
    }

    public bool Printing
    {
      get
      {
        return m_printing;
      }
    }

    public int FittedHeight
    {
      get
      {
        return m_fittedHeight;
      }
      set
      {
        m_fittedHeight = value;
      }
    }

    private AutoHeightMode m_mode;
    private int m_cellDisplayWidth;
    private Graphics m_graphics;
    private bool m_printing;
    private int m_fittedHeight;
  }
}
