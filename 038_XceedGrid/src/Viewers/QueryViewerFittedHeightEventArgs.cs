/*
 * Passes the inputs of an automatic height measurement to event handlers: the cell, the
 * AutoHeightMode, the width available for the cell, the Graphics to measure with and whether the
 * grid is printing. Every input is read-only; only FittedHeight, which starts at the value given
 * to the constructor, can be changed by a handler to report a different result.
 */
using System;
using System.Windows.Forms;
using Xceed.Grid;
using System.Drawing;

namespace Xceed.Grid.Viewers
{
  public class QueryViewerFittedHeightEventArgs : System.EventArgs
  {
    private Cell m_cell;
    private AutoHeightMode m_mode;
    private int m_cellDisplayWidth;
    private Graphics m_graphics;
    private bool m_printing;
    private int m_fittedHeight;

    public QueryViewerFittedHeightEventArgs(
      Cell cell, AutoHeightMode mode, int cellDisplayWidth, Graphics graphics,
      bool printing, int fittedHeight )
    {
      m_cell = cell;
      m_mode = mode;
      m_cellDisplayWidth = cellDisplayWidth;
      m_graphics = graphics;
      m_printing = printing;
      m_fittedHeight = fittedHeight;
    }

    public Cell Cell
    {
      get
      {
        return m_cell;
      }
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
  }
}
