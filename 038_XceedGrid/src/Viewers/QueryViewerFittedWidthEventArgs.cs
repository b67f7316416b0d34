/*
 * Same pattern as the height query but for widths: the cell, AutoWidthMode, Graphics and printing
 * flag are fixed at construction, while FittedWidth starts at the constructor's value and is the
 * one member a handler can overwrite.
 */
using System;
using System.Windows.Forms;
using Xceed.Grid;
using System.Drawing;

namespace Xceed.Grid.Viewers
{
  public class QueryViewerFittedWidthEventArgs : System.EventArgs
  {
    private Cell m_cell;
    private AutoWidthMode m_mode;
    private Graphics m_graphics;
    private bool m_printing;
    private int m_fittedWidth;

    public QueryViewerFittedWidthEventArgs(
      Cell cell, AutoWidthMode mode, Graphics graphics, bool printing, int fittedWidth )
    {
      m_cell = cell;
      m_mode = mode;
      m_graphics = graphics;
      m_printing = printing;
      m_fittedWidth = fittedWidth;
    }

    public Cell Cell
    {
      get
      {
        return m_cell;
      }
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
  }
}
