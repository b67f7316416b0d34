/*
 * Paint event data for a cell viewer. It adds the painted Cell to the graphics, position,
 * rectangles, display style, bottom border width and printing flag that GridPaintEventArgs already
 * carries.
 */
using System.Drawing;

namespace Xceed.Grid.Viewers
{
  public class CellViewerPaintEventArgs:
    GridPaintEventArgs
  {
    private Cell m_cell;

    /// <summary>
    /// Chains to the full constructor with a newly created StatelessVisualGridElementStyle, so a
    /// caller without a display style still passes a non-null style to the base class.
    /// </summary>
    public CellViewerPaintEventArgs(
      Cell cell,
      Graphics graphics,
      Point clientPosition,
      Rectangle clientRectangle,
      Rectangle displayRectangle,
      int bottomBorderWidth,
      bool printing ):
      this( cell, graphics, clientPosition, clientRectangle, displayRectangle,
      new StatelessVisualGridElementStyle(), bottomBorderWidth, printing )
    {
    }

    public CellViewerPaintEventArgs(
      Cell cell,
      Graphics graphics,
      Point clientPosition,
      Rectangle clientRectangle,
      Rectangle displayRectangle,
      StatelessVisualGridElementStyle displayVisualStyle,
      int bottomBorderWidth,
      bool printing ):
      base( graphics, clientPosition, clientRectangle, displayRectangle, displayVisualStyle, bottomBorderWidth, printing )
    {
      m_cell = cell;
    }

    public Cell Cell
    {
      get
      {
        return m_cell;
      }
    }
  }
}
