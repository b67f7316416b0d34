/*
 * Bundles the inputs of a fitted-width query: the width mode, a Graphics reference and a printing
 * flag are read-only, while FittedWidth starts at the given value and a handler may replace it;
 * nothing here disposes the Graphics.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Grid.Editors
{
  public class QueryEditorFittedWidthEventArgs : CellEditorEventArgs
  {
    public QueryEditorFittedWidthEventArgs( Control control, Cell cell, AutoWidthMode mode, Graphics graphics, bool printing, int fittedWidth )
      : base( control, cell, true )
    {
      m_mode = mode;
      m_graphics = graphics;
      m_printing = printing;
      m_fittedWidth = fittedWidth;
    }

    public AutoWidthMode Mode
    {
      get
      {
        return m_mode;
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

    public int FittedWidth
    {
      get
      {
        return m_fittedWidth;
      }
      set
      {
        m_fittedWidth = value;
      }
    }

    private AutoWidthMode m_mode;
    private Graphics m_graphics;
    private bool m_printing;
    private int m_fittedWidth;
  }
}
